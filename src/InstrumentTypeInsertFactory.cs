/*
 * Prepares the InsertInstrumentType stored-procedure command from an InstrumentType and writes the
 * generated key back afterwards. ConstructInsertCommand adds instrumentTypeID as an output
 * parameter and one input parameter for each column. SetNewID must then run on the same command,
 * after it has executed, to copy that output into the entity. The name mapper turns parameter
 * names from database validation messages back into property names.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    internal sealed class InstrumentTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<InstrumentType> {
        public InstrumentTypeInsertFactory() {
        }
        public DbCommand ConstructInsertCommand(Database db, InstrumentType instrumentType) {
            DbCommand command = db.GetStoredProcCommand("InsertInstrumentType");
            
            // instrumentTypeID is an output parameter; the procedure fills it, and SetNewID reads
            // it back.
            db.AddOutParameter(command, "instrumentTypeID", DbType.Int32, instrumentType.InstrumentTypeID);
            // When a string or nullable value is missing, the parameter is still added, with a
            // name and type but no value, so the procedure sees every parameter on each insert.
            if (instrumentType.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, instrumentType.CreatedBy);
            }
            if (!instrumentType.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, instrumentType.CreatedOn);
            }
            if (!instrumentType.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, instrumentType.Flags);
            }
            if (instrumentType.InstrumentTypeName == null)
            {
                // The name parameter is called instrumentType, not instrumentTypeName, and carries
                // InstrumentTypeName; the mapper maps it back as InstrumentType.
                db.AddInParameter(command, "instrumentType", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "instrumentType", DbType.String, instrumentType.InstrumentTypeName);
            }
            if (instrumentType.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, instrumentType.LastUpdatedBy);
            }
            if (!instrumentType.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, instrumentType.LastUpdatedOn);
            }
            // LocationID is added directly, with no branch for a missing value.
            db.AddInParameter(command, "locationID", DbType.Int32, instrumentType.LocationID);
            return command;
        }
        /// <summary>
        /// Call only after the command has run; the cast to int throws if the procedure left the
        /// output parameter unset or as DBNull.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, InstrumentType instrumentType) {
            int newID = (int)db.GetParameterValue(command, "instrumentTypeID");
            instrumentType.InstrumentTypeID = newID;
        }
        /// <summary>
        /// Used when the database reports a validation error that names a parameter; for example
        /// "createdBy" becomes "CreatedBy". instrumentTypeID is not listed, so a message that names
        /// it throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            string businessEntityProperty = null;
            switch (dbParameter)
            {
                case "createdBy":
                    businessEntityProperty = "CreatedBy";
                    break;
                case "createdOn":
                    businessEntityProperty = "CreatedOn";
                    break;
                case "flags":
                    businessEntityProperty = "Flags";
                    break;
                case "instrumentType":
                    businessEntityProperty = "InstrumentType";
                    break;
                case "lastUpdatedBy":
                    businessEntityProperty = "LastUpdatedBy";
                    break;
                case "lastUpdatedOn":
                    businessEntityProperty = "LastUpdatedOn";
                    break;
                case "locationID":
                    businessEntityProperty = "LocationID";
                    break;
                default:
                    // The exception message is just the unknown parameter name, with no resource
                    // text.
                    throw new ArgumentException(dbParameter);
            }
            return businessEntityProperty;
        }
    }
}
