namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// A factory for constructing application data calls.
    /// </summary>
    internal sealed class MillsInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Mills>
    {
        /// <summary>
        /// Constructs the application stored procedure DbCommand class for inserting an object
        /// </summary>
        /// <param name="database">An initialized Database object which can be used to create commands</param>
        /// <param name="mills">The entity to be inserted into the database</param>
        /// <returns>A DbCommand which is used to perform the intended operation</returns>
        public DbCommand ConstructInsertCommand(Database database, Mills mills)
        {
            // A null value adds the parameter with no value, so InsertMills always gets a full set
            // of parameters.
            DbCommand cmd = database.GetStoredProcCommand("InsertMills");
            if (mills.Active == null)
            {
                database.AddInParameter(cmd, "active", System.Data.DbType.Boolean);
            }
            else
            {
            database.AddInParameter(cmd, "active", System.Data.DbType.Boolean, mills.Active);
            }
            if (mills.CreatedBy == null)
            {
                database.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
            }
            else
            {
            database.AddInParameter(cmd, "createdBy", System.Data.DbType.String, mills.CreatedBy);
            }
            if (mills.CreatedOn == null)
            {
                database.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
            database.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, mills.CreatedOn);
            }
            if (mills.Flags == null)
            {
                database.AddInParameter(cmd, "flags", System.Data.DbType.Int32);
            }
            else
            {
            database.AddInParameter(cmd, "flags", System.Data.DbType.Int32, mills.Flags);
            }
            if (mills.LastUpdatedBy == null)
            {
                database.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
            database.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, mills.LastUpdatedBy);
            }
            if (mills.LastUpdatedOn == null)
            {
                database.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
            database.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, mills.LastUpdatedOn);
            }
            // LocationID is sent without a null check.
            database.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, mills.LocationID);
            // millsID is an output parameter that receives the new ID. The MillsID passed in is
            // the size argument of AddOutParameter, not a value sent to the procedure.
            database.AddOutParameter(cmd, "millsID", System.Data.DbType.Int32,mills.MillsID);
            if (mills.MillsName == null)
            {
                database.AddInParameter(cmd, "millsName", System.Data.DbType.String);
            }
            else
            {
            database.AddInParameter(cmd, "millsName", System.Data.DbType.String, mills.MillsName);
            }
            if (mills.PrepCode == null)
            {
                database.AddInParameter(cmd, "prepCode", System.Data.DbType.String);
            }
            else
            {
            database.AddInParameter(cmd, "prepCode", System.Data.DbType.String, mills.PrepCode);
            }
            if (mills.PrepUnit == null)
            {
                database.AddInParameter(cmd, "prepUnit", System.Data.DbType.String);
            }
            else
            {
            database.AddInParameter(cmd, "prepUnit", System.Data.DbType.String, mills.PrepUnit);
            }

            return cmd;
        }

        /// <summary>
        /// Updates the business entity with its new identity
        /// </summary>
        /// <param name="database">An initialized Database object which can be used to create commands</param>
        /// <param name="command">The command object which was passed to the repository for execution</param>
        /// <param name="mills">The domain object to update</param>
        public void SetNewID(Database database, DbCommand command, Mills mills)
        {
            // The direct cast to int throws if the procedure leaves millsID as DBNull.
            int newMillsID= (int)database.GetParameterValue(command, "millsID");

            // The new ID is written back to the same Mills instance that the caller passed in.
            mills.MillsID = newMillsID;
        }

        /// <summary>
        /// Maps the name of a DbParameter to a business entity property
        /// </summary>
        /// <param name="dbParameter">The name of the DbParameter to map from</param>
        /// <returns>The name of the BusinessEntity property the DbParameter maps to</returns>
        /// <exception cref="System.ArgumentException">Thrown when a mapping for the provided DbParameter name cannot be resolved</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Parameter names are in camelCase and Mills property names in PascalCase.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "millsID":
                    return "MillsID";
                case "millsName":
                    return "MillsName";
                case "prepCode":
                    return "PrepCode";
                case "prepUnit":
                    return "PrepUnit";
                default:
                    // An unknown name throws ArgumentException with no resource message.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
