using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Auto-generated Business IInsertFactory

    /// <summary>
    /// Factory providing methods to construct commands used in 
    /// inserting ProcessStepType business entities.
    /// </summary>
    internal sealed class ProcessStepTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ProcessStepType>
    {
        #region IInsertFactory<ProcessStepType> Members

        /// <summary>
        /// Constructs a command to insert a new ProcessStepType business entity.
        /// </summary>
        /// <param name="db">The DEL Database object.</param>
        /// <param name="processStepType">The ProcessStepType to insert.</param>
        /// <returns>A command to insert a ProcessStepType business entity.</returns>
        public System.Data.Common.DbCommand ConstructInsertCommand(Database db, ProcessStepType processStepType)
        {
            // Every parameter is added by name; the procedure must declare each of them.
            var command =
                db.GetStoredProcCommand("InsertProcessStepType");

            // A null value gets a parameter added with no value; the non-null branch sets it to
            // the property value.
            if (processStepType.CreatedBy == null) 
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            } 
            else 
            { 
                db.AddInParameter(command, "createdBy", DbType.String, processStepType.CreatedBy); 
            }

            if (processStepType.CreatedOn == null) 
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            } 
            else 
            { 
                db.AddInParameter(command, "createdOn", DbType.DateTime, processStepType.CreatedOn); 
            }

            if (processStepType.Flags == null) 
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            } 
            else 
            { 
                db.AddInParameter(command, "flags", DbType.Int32, processStepType.Flags); 
            }

            if (processStepType.LastUpdatedBy == null) 
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            } 
            else 
            { 
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, processStepType.LastUpdatedBy); 
            }

            if (processStepType.LastUpdatedOn == null) 
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            } 
            else 
            { 
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, processStepType.LastUpdatedOn); 
            }

            // LocationID is added directly, with no null branch.
            db.AddInParameter(command, "locationID", DbType.Int32, processStepType.LocationID);

            // The procedure hands the new ID back through this output parameter; SetNewID reads it.
            db.AddOutParameter(command, "processStepTypeID", DbType.Int32, 4);

            if (processStepType.ProcessStepTypeName == null) 
            {
                db.AddInParameter(command, "processStepTypeName", DbType.String);
            } 
            else 
            { 
                db.AddInParameter(command, "processStepTypeName", DbType.String, processStepType.ProcessStepTypeName); 
            }

            return command;
        }
        /// <summary>
        /// Sets the new ID on the ProcessStepType business entity.
        /// </summary>
        /// <param name="db">The DEL Database object.</param>
        /// <param name="command">The insert command that was executed.</param>
        /// <param name="processStepType">The ProcessStepType business entity.</param>
        public void SetNewID(Database db, System.Data.Common.DbCommand command, ProcessStepType processStepType)
        {
            // The unboxing cast throws InvalidCastException if the value is DBNull or is not an
            // Int32.
            var processStepTypeID =
                (int)db.GetParameterValue(command, "processStepTypeID");

            // This overwrites whatever ID the entity carried before the insert.
            processStepType.ProcessStepTypeID = processStepTypeID;

        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps database-specific parameter names to the names 
        /// of their related properties in ProcessStepType.
        /// </summary>
        /// <param name="dbParameter">The database-specific parameter name.</param>
        /// <returns>The related name of the property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // processStepTypeID is not listed, so a validation error on it throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "createdBy":
                    {
                        return "CreatedBy";
                    }
                case "createdOn":
                    {
                        return "CreatedOn";
                    }
                case "flags":
                    {
                        return "Flags";
                    }
                case "lastUpdatedBy":
                    {
                        return "LastUpdatedBy";
                    }
                case "lastUpdatedOn":
                    {
                        return "LastUpdatedOn";
                    }
                case "locationID":
                    {
                        return "LocationID";
                    }
                case "processStepTypeName":
                    {
                        return "ProcessStepTypeName";
                    }
                default:
                    {
                        throw new ArgumentException(dbParameter);
                    }
            }
        }
        #endregion
    }

    #endregion
}
