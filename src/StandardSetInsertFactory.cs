/*
 * Builds the InsertStandardSet stored procedure command from a StandardSet, and after execution
 * copies the ID the procedure generated back into the entity. It also maps parameter names
 * reported in validation errors to property names. ConstructInsertCommand must run first, because
 * SetNewID reads the output parameter it declares.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    internal sealed class StandardSetInsertFactory :
        IDbToBusinessEntityNameMapper, IInsertFactory<StandardSet>
    {
        public StandardSetInsertFactory()
        {
        }

        public DbCommand ConstructInsertCommand(Database db, StandardSet standardSet)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertStandardSet");

            // Each optional field follows one pattern. With no value, the parameter is added
            // without a value argument; otherwise it is added with the field's value.
            if (!standardSet.Active.HasValue) { db.AddInParameter(dbCommand, "active", DbType.Boolean); } else { db.AddInParameter(dbCommand, "active", DbType.Boolean, standardSet.Active); }

            if (standardSet.CreatedBy == null) { db.AddInParameter(dbCommand, "createdBy", DbType.String); } else { db.AddInParameter(dbCommand, "createdBy", DbType.String, standardSet.CreatedBy); }

            if (!standardSet.CreatedOn.HasValue) { db.AddInParameter(dbCommand, "createdOn", DbType.DateTime); } else { db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, standardSet.CreatedOn); }

            if (standardSet.LastUpdatedBy == null) { db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String); } else { db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, standardSet.LastUpdatedBy); }

            if (!standardSet.LastUpdatedOn.HasValue) { db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime); } else { db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, standardSet.LastUpdatedOn); }

            // LocationID is bound directly, with no null branch like the other fields have.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, standardSet.LocationID);

            // standardSetID is declared as an output parameter, which the procedure fills with the
            // new key.
            db.AddOutParameter(dbCommand, "standardSetID", DbType.Int32, standardSet.StandardSetID);

            if (standardSet.StandardSetName == null) { db.AddInParameter(dbCommand, "standardSetName", DbType.String); } else { db.AddInParameter(dbCommand, "standardSetName", DbType.String, standardSet.StandardSetName); }

            if (!standardSet.Flags.HasValue) { db.AddInParameter(dbCommand, "flags", DbType.Int32); } else { db.AddInParameter(dbCommand, "flags", DbType.Int32, standardSet.Flags); }

            if (!standardSet.StandardTypeID.HasValue) { db.AddInParameter(dbCommand, "standardTypeID", DbType.Int32); } else { db.AddInParameter(dbCommand, "standardTypeID", DbType.Int32, standardSet.StandardTypeID); }

            if (!standardSet.DivisionID.HasValue) { db.AddInParameter(dbCommand, "divisionID", DbType.Int16); } else { db.AddInParameter(dbCommand, "divisionID", DbType.Int16, standardSet.DivisionID); }

            return dbCommand;
        }

        /// <summary>
        /// Runs after the command has executed and overwrites the entity's ID with the new key. The
        /// cast to int throws if the procedure leaves standardSetID without a value.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, StandardSet standardSet)
        {
            int outValueHolder = (int)db.GetParameterValue(command, "standardSetID");
            standardSet.StandardSetID = outValueHolder;
        }

        /// <summary>
        /// Maps ten of the eleven parameter names; for example, divisionID maps to DivisionID.
        /// standardSetID is not listed, so a validation error naming it throws ArgumentException
        /// instead of mapping.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "standardSetName":
                    return "StandardSetName";
                case "flags":
                    return "Flags";
                case "standardTypeID":
                    return "StandardTypeID";
                case "divisionID":
                    return "DivisionID";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
