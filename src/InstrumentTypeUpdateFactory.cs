/*
 * Builds the UpdateInstrumentType stored-procedure command from an InstrumentType, with one input
 * parameter for each column, including the key that identifies the row to change. Unlike the
 * insert command, instrumentTypeID is an input here and no value is read back, so the entity must
 * already carry its identifier. The repository consults the name mapper, which returns Pascal-case
 * property names, when the procedure raises a validation error for a parameter.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    internal class InstrumentTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InstrumentType> {
        public InstrumentTypeUpdateFactory() {
        }
        public DbCommand ConstructUpdateCommand(Database db, InstrumentType instrumentType) {
            DbCommand command = db.GetStoredProcCommand("UpdateInstrumentType");
            // A missing string or date still gets a named, typed parameter without a value, so the
            // parameter list is the same whatever the entity holds.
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
                // The name is sent under the parameter name instrumentType, matching the insert
                // command.
                db.AddInParameter(command, "instrumentType", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "instrumentType", DbType.String, instrumentType.InstrumentTypeName);
            }
            // The key is an input parameter taken as it stands; an entity that was never inserted
            // still sends whatever InstrumentTypeID holds.
            db.AddInParameter(command, "instrumentTypeID", DbType.Int32, instrumentType.InstrumentTypeID);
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
            // LocationID is passed with no branch for a missing value, as in the insert command.
            db.AddInParameter(command, "locationID", DbType.Int32, instrumentType.LocationID);
            return command;
        }
        /// <summary>
        /// Accepts the same names as the insert mapper plus instrumentTypeID; for example
        /// "lastUpdatedOn" yields "LastUpdatedOn".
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
                case "instrumentTypeID":
                    businessEntityProperty = "InstrumentTypeID";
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
                    // Unknown names throw ArgumentException whose message is the name itself.
                    throw new ArgumentException(dbParameter);
            }
            return businessEntityProperty;
        }
    }
}
