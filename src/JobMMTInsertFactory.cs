/*
 * Builds the InsertJobMMT stored-procedure command from a JobMMT, copies the returned job id back
 * onto that object, and maps stored-procedure parameter names to JobMMT property names.
 * JobMMTRepository.Add passes this factory, the entity and an optional transaction to the base
 * repository Add. Its HandleSqlException uses the same instance as the name mapper when a
 * SqlException arises. The parameter names in ConstructInsertCommand and the case labels in
 * MapDbParameterToBusinessEntityProperty form one list, so a parameter renamed in one place needs
 * the same name in the other.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed class JobMMTInsertFactory implements the interface IInsertFactory.
    /// IInsertFactory inherits from IDbToBusinessEntityNameMapper.
    /// IInsertFactory has two methods: ConstructInsertCommand and SetNewID.
    /// </summary>
    internal sealed class JobMMTInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobMMT>
    {
        /// <summary>
        /// Method ConstructInsertCommand.
        /// Parameters: Database (from MS Enterprise Library), job object.
        /// Creates a command according to the insert factory,
        /// which inserts all the elements of the JobMMT entity from the Business Logic Layer.
        /// The command corresponds to the data access implementation.
        /// Returns the created command object.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, JobMMT jobMMT)
        {
            // Parameters are added to the stored procedure in this order.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertJobMMT");

            // JobID has no null branch, unlike the optional fields below, so its current value is
            // always passed as-is.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobMMT.JobID);

            // Each optional field follows one pattern. When the property is null, the
            // three-argument AddInParameter overload adds the parameter without a value from this
            // code; otherwise the value is attached. The parameter is added in both branches, so
            // the procedure always receives the full set of names.
            if (jobMMT.BoxNo == null)
            {
                db.AddInParameter(dbCommand, "boxNo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "boxNo", DbType.String, jobMMT.BoxNo);
            }

            if (jobMMT.Team == null)
            {
                db.AddInParameter(dbCommand, "team", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "team", DbType.String, jobMMT.Team);
            }

            if (jobMMT.JobCoordinator == null)
            {
                db.AddInParameter(dbCommand, "jobCoordinator", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "jobCoordinator", DbType.String, jobMMT.JobCoordinator);
            }

            if (jobMMT.LotNo == null)
            {
                db.AddInParameter(dbCommand, "lotNo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lotNo", DbType.String, jobMMT.LotNo);
            }

            if (jobMMT.GradeOrdered == null)
            {
                db.AddInParameter(dbCommand, "gradeOrdered", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "gradeOrdered", DbType.String, jobMMT.GradeOrdered);
            }

            if (!jobMMT.IsMadeUpComposite.HasValue)
            {
                db.AddInParameter(dbCommand, "isMadeUpComposite", DbType.Boolean);
            }
            else
            {
                // Passing the bool? directly works because a Nullable that has a value boxes to a
                // plain bool, so the parameter gets true or false.
                db.AddInParameter(dbCommand, "isMadeUpComposite", DbType.Boolean, jobMMT.IsMadeUpComposite);
            }

            if (!jobMMT.IsNoMsds.HasValue)
            {
                db.AddInParameter(dbCommand, "isNoMsds", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "isNoMsds", DbType.Boolean, jobMMT.IsNoMsds);
            }

            if (jobMMT.Presentation == null)
            {
                db.AddInParameter(dbCommand, "presentation", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "presentation", DbType.String, jobMMT.Presentation);
            }

            if (!jobMMT.IsActivated.HasValue)
            {
                db.AddInParameter(dbCommand, "isActivated", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "isActivated", DbType.Boolean, jobMMT.IsActivated);
            }

            // IsActivatedOn is a nullable DateTime, so an unset activation time reaches the
            // procedure through the value-less overload rather than as a default date.
            if (!jobMMT.IsActivatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "isActivatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "isActivatedOn", DbType.DateTime, jobMMT.IsActivatedOn);
            }

            // The spelling isAvtivatedBy is shared by this parameter, the JobMMT property and the
            // mapper case below. Renaming one without the others stops a validation error on this
            // parameter from mapping to a property name.
            if (jobMMT.IsAvtivatedBy == null)
            {
                db.AddInParameter(dbCommand, "isAvtivatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "isAvtivatedBy", DbType.String, jobMMT.IsAvtivatedBy);
            }


            if (!jobMMT.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, jobMMT.Flags);
            }

            // The created and last-updated audit values are taken from the object as given; this
            // factory fills in none of them, so a caller that wants them stored must set them
            // before the insert.
            if (!jobMMT.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, jobMMT.CreatedOn);
            }

            if (jobMMT.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, jobMMT.CreatedBy);
            }

            if (!jobMMT.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, jobMMT.LastUpdatedOn);
            }

            if (jobMMT.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, jobMMT.LastUpdatedBy);
            }

            // These six audit and routing fields are passed without a null check, whatever they
            // hold.
            db.AddInParameter(dbCommand, "EntryBy", DbType.String, jobMMT.EntryBy);
            db.AddInParameter(dbCommand, "EntryDate", DbType.DateTime, jobMMT.EntryDate);
            db.AddInParameter(dbCommand, "ExternalSourceSystem", DbType.String, jobMMT.ExternalSourceSystem);
            db.AddInParameter(dbCommand, "ExternalDestinationSystem", DbType.String, jobMMT.ExternalDestinationSystem);
            db.AddInParameter(dbCommand, "HoldReason", DbType.String, jobMMT.HoldReason);
            db.AddInParameter(dbCommand, "WeightRef", DbType.String, jobMMT.WeightRef);

            // The command is returned unexecuted; running it, and any transaction, are left to the
            // caller.
            return dbCommand;
        }


        /// <summary>
        /// Method SetNewID.
        /// Parameters: Database (from MS Enterprise Library), DbCommand, job object.
        /// This method sets the new id for the newly inserted job.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, JobMMT jobMMT)
        {
            // The Out parameter value contains the newly inserted Business Entity id.
            long jobid = (long)db.GetParameterValue(command, "JobID");
            // Writes the id read back from the command onto the same JobMMT the caller passed in,
            // so the caller sees the new id without a return value. The cast above unboxes to long
            // and throws InvalidCastException if the parameter holds DBNull or any type other than
            // Int64.
            jobMMT.JobID = jobid;
        }


        /// <summary>
        /// JobMMTRepository.HandleSqlException uses this for validation errors. It splits the first
        /// error message at ':' and passes the first piece here, so a message beginning "lotNo:"
        /// maps to LotNo and is reported as a RepositoryValidationException on that property.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive: "lotNo" maps, but "LotNo" or "lotno" falls
            // through to default.
            switch (dbParameter)
            {
                case "jobID": return "JobID";
                case "boxNo": return "BoxNo";
                case "team": return "Team";
                case "jobCoordinator": return "JobCoordinator";
                case "lotNo": return "LotNo";
                case "gradeOrdered": return "GradeOrdered";
                case "isMadeUpComposite": return "IsMadeUpComposite";
                case "isNoMsds": return "IsNoMsds";
                case "presentation": return "Presentation";
                case "isActivated": return "IsActivated";
                case "isActivatedOn": return "IsActivatedOn";
                case "isAvtivatedBy": return "IsAvtivatedBy";
                case "flags": return "Flags";
                case "createdOn": return "CreatedOn";
                case "createdBy": return "CreatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "EntryBy": return "EntryBy";
                case "EntryDate": return "EntryDate";
                case "ExternalSourceSystem": return "ExternalSourceSystem";
                case "ExternalDestinationSystem": return "ExternalDestinationSystem";
                case "HoldReason": return "HoldReason";
                case "WeightRef": return "WeightRef";

                // This exception is thrown while the repository is still building its
                // RepositoryValidationException, so an unknown name reaches the caller as
                // ArgumentException rather than as a validation error.
                default:
                    // Any name not listed here raises
                    // ArgumentException with the parameter name as the param name.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
