/*
 * Builds the InsertJobLocation stored-procedure command from a JobLocation, reads the generated
 * key back into the entity, and maps the procedure's parameter names to entity property names for
 * error reporting. JobLocationRepository.Add creates one instance and gives it, with the entity
 * and an optional transaction, to the base Add. ConstructInsertCommand must run and its command
 * must be executed before SetNewID, because the key only exists in the jobLocationID output
 * parameter afterwards. If a SqlException escapes, the same instance is handed to
 * HandleSqlException so that a validation message can be tied to a property.
 */
using System;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The job location insert factory.
    /// </summary>
    internal sealed class JobLocationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobLocation>
    {
        /// <summary>
        /// Constructs the insert command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="jobLocation">The job location.</param>
        /// <returns>A db command.</returns>
        public System.Data.Common.DbCommand ConstructInsertCommand(Database db, JobLocation jobLocation)
        {
            // Each optional property follows one pattern: when it is null, the parameter is still
            // added, through the overload that takes no value; otherwise the property value is
            // passed.
            var cmd = db.GetStoredProcCommand("InsertJobLocation");
            if (jobLocation.ConsignmentNote == null)
            {
                db.AddInParameter(cmd, "consignmentNote", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "consignmentNote", DbType.String, jobLocation.ConsignmentNote);
            }

            // When CourierID is null, the parameter is declared without a value rather than with a
            // converted one.
            if (jobLocation.CourierID == null)
            {
                db.AddInParameter(cmd, "courierID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "courierID", DbType.Int32, jobLocation.CourierID);
            }

            if (jobLocation.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, jobLocation.CreatedBy);
            }

            // CreatedOn is tested for null like the string fields, so an unset creation time
            // reaches the command as a valueless parameter.
            if (jobLocation.CreatedOn == null)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, jobLocation.CreatedOn);
            }

            if (jobLocation.DispatchedBy == null)
            {
                db.AddInParameter(cmd, "dispatchedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "dispatchedBy", DbType.String, jobLocation.DispatchedBy);
            }

            if (jobLocation.DispatchedOn == null)
            {
                db.AddInParameter(cmd, "dispatchedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "dispatchedOn", DbType.DateTime, jobLocation.DispatchedOn);
            }

            if (jobLocation.Flags == null)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, jobLocation.Flags);
            }

            // JobID and LocationID have no null test, so their values are always passed as they
            // are; jobID is declared Int64, while the other IDs are Int32.
            db.AddInParameter(cmd, "jobID", DbType.Int64, jobLocation.JobID);
            // jobLocationID is the only output parameter: the procedure fills it with the new
            // row's key, and SetNewID reads it back by the same name, so the two string literals
            // must stay in step. It is declared Int32 to match the int cast in SetNewID.
            db.AddOutParameter(cmd, "jobLocationID", DbType.Int32, jobLocation.JobLocationID);
            // LastUpdatedBy and LastUpdatedOn are sent on insert as well, under the same
            // null-to-no-value rule as the created fields.
            if (jobLocation.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, jobLocation.LastUpdatedBy);
            }

            if (jobLocation.LastUpdatedOn == null)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, jobLocation.LastUpdatedOn);
            }

            db.AddInParameter(cmd, "locationID", DbType.Int32, jobLocation.LocationID);
            if (jobLocation.ProductionListCTAT == null)
            {
                db.AddInParameter(cmd, "productionListCTAT", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "productionListCTAT", DbType.Int32, jobLocation.ProductionListCTAT);
            }

            if (jobLocation.ProductionListEFD == null)
            {
                db.AddInParameter(cmd, "productionListEFD", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "productionListEFD", DbType.Int32, jobLocation.ProductionListEFD);
            }

            if (jobLocation.ProductionListPriority == null)
            {
                db.AddInParameter(cmd, "productionListPriority", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "productionListPriority", DbType.Int32, jobLocation.ProductionListPriority);
            }

            if (jobLocation.ReceivedBy == null)
            {
                db.AddInParameter(cmd, "receivedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "receivedBy", DbType.String, jobLocation.ReceivedBy);
            }

            if (jobLocation.ReceivedOn == null)
            {
                db.AddInParameter(cmd, "receivedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "receivedOn", DbType.DateTime, jobLocation.ReceivedOn);
            }

            if (jobLocation.Type == null)
            {
                db.AddInParameter(cmd, "type", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "type", DbType.String, jobLocation.Type);
            }

            // The command is returned without being executed; running it is left to the caller.
            return cmd;
        }

        /// <summary>
        /// Sets the new ID.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="command">The command.</param>
        /// <param name="jobLocation">The job location that receives the new ID.</param>
        public void SetNewID(Database db, System.Data.Common.DbCommand command, JobLocation jobLocation)
        {
            // GetParameterValue returns object, and the unboxing cast needs a boxed int; a
            // database null or any other type in the output parameter makes it throw
            // InvalidCastException before the entity is changed.
            var newID = (int)db.GetParameterValue(command, "jobLocationID");
            // Writing the key back lets the caller keep using the same JobLocation instance, for
            // example in a later Save, whose update command sends JobLocationID as the row key.
            jobLocation.JobLocationID = newID;
        }

        /// <summary>
        /// Maps a database column name to the corresponding Business Entity property.
        /// </summary>
        /// <param name="dbParameter">Name of the database parameter.</param>
        /// <returns>
        /// The name of the mapped Business Entity property.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// The <paramref name="dbParameter" /> does not exist in the underlying data store.
        /// </exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The cases mirror the input parameters of ConstructInsertCommand. The output
            // jobLocationID has no case, so a validation error naming it ends in the
            // ArgumentException below instead of being mapped.
            switch (dbParameter)
            {
                case "consignmentNote":
                    return "ConsignmentNote";
                case "courierID":
                    return "CourierID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "dispatchedBy":
                    return "DispatchedBy";
                case "dispatchedOn":
                    return "DispatchedOn";
                case "flags":
                    return "Flags";
                case "jobID":
                    return "JobID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "productionListCTAT":
                    return "ProductionListCTAT";
                case "productionListEFD":
                    return "ProductionListEFD";
                case "productionListPriority":
                    return "ProductionListPriority";
                case "receivedBy":
                    return "ReceivedBy";
                case "receivedOn":
                    return "ReceivedOn";
                case "type":
                    return "Type";
                default:
                    // When reached from HandleSqlException, this exception replaces the
                    // RepositoryValidationException the caller would otherwise get, and carries
                    // the unknown name as ParamName.
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
