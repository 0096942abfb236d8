/*
 * Runs a paged, sorted JobMaster search and turns its rows into JobMaster objects.
 * GetJobMasterSearchSelectionFactory copies the eight values of a GetJobMasterSearchIdentity into
 * input parameters of the GetJobMasterSearch procedure. The caller executes the command and passes
 * each positioned row to GetJobMasterSearchFactory.Construct. Construct reads an RCount column
 * plus the ten JobMaster columns, copying only non-NULL values. The mapper translates the
 * lower-camel parameter names back to the identity's property names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobMasterSearchFactory : IDomainObjectFactory<JobMaster>
    {
        /// <summary>
        /// All eleven column names must be present in the result set, because GetOrdinal throws on
        /// an unknown name. NULL values are skipped, and the reader is not advanced here.
        /// </summary>
        public JobMaster Construct(IDataReader reader)
        {
            JobMaster jobMaster = new JobMaster();

            // read the data from the data reader, checking that they are not nulls
            int ordinalRCount = reader.GetOrdinal("RCount");
            if(reader.IsDBNull(ordinalRCount) == false)
            {
                jobMaster.RCount = reader.GetInt32(ordinalRCount);
            }

            int ordinalJobMasterID = reader.GetOrdinal("JobMasterID");
            if(reader.IsDBNull(ordinalJobMasterID) == false)
            {
                jobMaster.JobMasterID = reader.GetInt64(ordinalJobMasterID);
            }

            int ordinalJobName = reader.GetOrdinal("JobName");
            if(reader.IsDBNull(ordinalJobName) == false)
            {
                jobMaster.JobName = reader.GetString(ordinalJobName);
            }

            int ordinalWorktypeID = reader.GetOrdinal("WorktypeID");
            if(reader.IsDBNull(ordinalWorktypeID) == false)
            {
                jobMaster.WorktypeID = reader.GetInt32(ordinalWorktypeID);
            }

            int ordinalDivisionID = reader.GetOrdinal("DivisionID");
            if(reader.IsDBNull(ordinalDivisionID) == false)
            {
                jobMaster.DivisionID = reader.GetInt32(ordinalDivisionID);
            }

            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if(reader.IsDBNull(ordinalLocationID) == false)
            {
                jobMaster.LocationID = reader.GetInt32(ordinalLocationID);
            }

            int ordinalFlags = reader.GetOrdinal("Flags");
            if(reader.IsDBNull(ordinalFlags) == false)
            {
                jobMaster.Flags = reader.GetInt32(ordinalFlags);
            }

            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if(reader.IsDBNull(ordinalCreatedBy) == false)
            {
                jobMaster.CreatedBy = reader.GetString(ordinalCreatedBy);
            }

            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if(reader.IsDBNull(ordinalCreatedOn) == false)
            {
                jobMaster.CreatedOn = (System.DateTime?)reader.GetDateTime(ordinalCreatedOn);
            }

            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if(reader.IsDBNull(ordinalLastUpdatedBy) == false)
            {
                jobMaster.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if(reader.IsDBNull(ordinalLastUpdatedOn) == false)
            {
                jobMaster.LastUpdatedOn = (System.DateTime?)reader.GetDateTime(ordinalLastUpdatedOn);
            }

            return jobMaster;
        }
    }
    internal sealed class GetJobMasterSearchSelectionFactory
        : ISelectionFactory<GetJobMasterSearchIdentity>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, GetJobMasterSearchIdentity domainObject)
        {

            DbCommand command = db.GetStoredProcCommand("GetJobMasterSearch");

            // The identity's nullable properties are passed through unchanged. A filter left unset
            // therefore reaches the parameter as null rather than being left out of the command.
            db.AddInParameter(command, "jobMasterID", DbType.Int64, domainObject.JobMasterID);
            db.AddInParameter(command, "jobName", DbType.String, domainObject.JobName);
            db.AddInParameter(command, "worktypeID", DbType.Int32, domainObject.WorktypeID);
            db.AddInParameter(command, "divisionID", DbType.Int32, domainObject.DivisionID);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            // The paging values are sent exactly as given, with no check that they are positive.
            // For example, page 3 with size 20 arrives at the procedure as the numbers 3 and 20.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            // sortBy is passed as a typed parameter value; it is not placed into any command text
            // here.
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each of the eight lower-camel names added above to the identity property it
            // came from, for example worktypeID to WorktypeID. Matching is case-sensitive, and any
            // other name throws ArgumentException.
            switch(dbParameter)
            {
                case "jobMasterID":
                    return "JobMasterID";
                case "jobName":
                    return "JobName";
                case "worktypeID":
                    return "WorktypeID";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
