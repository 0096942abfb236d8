/*
 * Builds the UpdateJobMMT stored-procedure command from a JobMMT and maps stored-procedure
 * parameter names back to JobMMT property names. JobMMTRepository.Save passes this factory, the
 * entity and an optional transaction to the base repository Save. Its HandleSqlException uses the
 * same instance as the name mapper when a SqlException arises. The parameter list matches the
 * insert factory's one for one, and unlike the insert factory there is no step that writes values
 * back onto the entity.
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
    /// Class JobMMTUpdateFactory implements the interface IUpdateFactory.
    /// IUpdateFactory inherits from IDbToBusinessEntityNameMapper.
    /// IUpdateFactory has one method: ConstructUpdateCommand.
    /// </summary>
    class JobMMTUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobMMT>
    {
        /// <summary>
        /// Method ConstructUpdateCommand.
        /// Parameters: Database (from MS Enterprise Library), job object.
        /// Creates a command according to the update factory,
        /// which updates all the elements of the JobMMT entity from the Business Logic Layer.
        /// The command corresponds to the data access implementation.
        /// Returns the created command object.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, JobMMT jobMMT)
        {
            // Nothing is read back from this command after it runs, so it carries only input
            // parameters.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateJobMMT");

            // jobID is the only field before the audit block that has no null-or-value branch; its
            // current value is always sent.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobMMT.JobID);

            // A null property goes through the value-less AddInParameter overload, and a set one
            // carries its value. The parameter is added in both branches, so the procedure always
            // sees every name, and a property left null on the object is still sent, without a
            // value, rather than skipped.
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
                // A bool? that has a value boxes to a plain bool, so the parameter gets true or
                // false.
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

            if (!jobMMT.IsActivatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "isActivatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "isActivatedOn", DbType.DateTime, jobMMT.IsActivatedOn);
            }

            // The isAvtivatedBy spelling must match the JobMMT property and the mapper case below,
            // or a validation error on this parameter cannot be mapped.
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

            // CreatedOn and CreatedBy are sent on update too, taken from the object as it stands,
            // so if they are null on the object they go without a value.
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

            // LastUpdatedOn and LastUpdatedBy come only from the object; this factory supplies no
            // timestamp or user of its own.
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

            // These audit fields are passed without a null check.
            db.AddInParameter(dbCommand, "EntryBy", DbType.String, jobMMT.EntryBy);
            db.AddInParameter(dbCommand, "EntryDate", DbType.DateTime, jobMMT.EntryDate);
            db.AddInParameter(dbCommand, "ExternalSourceSystem", DbType.String, jobMMT.ExternalSourceSystem);
            db.AddInParameter(dbCommand, "ExternalDestinationSystem", DbType.String, jobMMT.ExternalDestinationSystem);
            db.AddInParameter(dbCommand, "HoldReason", DbType.String, jobMMT.HoldReason);
            db.AddInParameter(dbCommand, "WeightRef", DbType.String, jobMMT.WeightRef);

            // Returned unexecuted; execution and any transaction belong to the caller.
            return dbCommand;
        }


        /// <summary>
        /// Maps the parameter names, case-sensitively. Anything else throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Reached from JobMMTRepository.HandleSqlException with the text before the first ':'
            // of the first SQL error. For example, "boxNo:..." yields BoxNo for the
            // RepositoryValidationException.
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

                // An unlisted name throws ArgumentException, which propagates out of the
                // repository handler in place of the validation exception it was building.
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

    }
}
