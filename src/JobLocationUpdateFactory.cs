/*
 * Builds the UpdateJobLocation stored-procedure command, which writes every column of a
 * JobLocation back under its existing key, and maps the procedure's parameter names to entity
 * property names. JobLocationRepository.Save creates one instance and passes it, with the entity
 * and a null transaction, to the base Save. On a SqlException the same instance goes to
 * HandleSqlException. There, the leading name of a validation message is mapped through
 * MapDbParameterToBusinessEntityProperty, and a concurrency state becomes a
 * ConcurrencyViolationException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The job location update factory.
    /// </summary>
    internal class JobLocationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobLocation>
    {
        /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="jobLocation">The job location.</param>
        /// <returns>A db command.</returns>
        public DbCommand ConstructUpdateCommand(Database db, JobLocation jobLocation)
        {
            // The parameter set matches the insert command, except that jobLocationID is an input
            // here, naming the row to change, instead of an output that receives a new key.
            DbCommand cmd = db.GetStoredProcCommand("UpdateJobLocation");
            // Null properties are added through the overload without a value, so the parameter is
            // present even when the property holds nothing.
            if (jobLocation.ConsignmentNote == null)
            {
                db.AddInParameter(cmd, "consignmentNote", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "consignmentNote", DbType.String, jobLocation.ConsignmentNote);
            }

            if (jobLocation.CourierID == null)
            {
                db.AddInParameter(cmd, "courierID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "courierID", DbType.Int32, jobLocation.CourierID);
            }

            // createdBy and createdOn are part of the update too, under the same null rule, so
            // whatever the entity holds for them is what the procedure is handed.
            if (jobLocation.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, jobLocation.CreatedBy);
            }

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

            // jobID and locationID have no null test and are always passed with the entity's
            // values.
            db.AddInParameter(cmd, "jobID", DbType.Int64, jobLocation.JobID);
            // This is the only input that identifies the row, so the entity must already carry a
            // key, such as the one SetNewID in the insert factory writes back after an Add.
            db.AddInParameter(cmd, "jobLocationID", DbType.Int32, jobLocation.JobLocationID);
            // LastUpdatedBy and LastUpdatedOn are taken from the entity; the command does not set
            // them itself, so a caller who wants them current must fill them before calling Save.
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

            // The command is returned without being executed, for the caller to run.
            return cmd;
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
            // Unlike the insert mapper, this switch has a jobLocationID case, because the update
            // command takes it as an input; each case returns the PascalCase property name, for
            // example "receivedOn" gives "ReceivedOn".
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
                case "jobLocationID":
                    return "JobLocationID";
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
                    // An unknown name, or one in different case such as "JobID", throws
                    // ArgumentException with that name as ParamName; when reached from
                    // HandleSqlException, it replaces the RepositoryValidationException.
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
