/*
 * Builds the parameterised call to the UpdateJobMaster stored procedure from a JobMaster, and
 * translates that procedure's parameter names back to JobMaster property names. The repository's
 * Save hands it to the base Save and, on a SqlException, to HandleSqlException as the mapper. The
 * parameter names in ConstructUpdateCommand and the cases in
 * MapDbParameterToBusinessEntityProperty therefore have to stay in step.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class JobMasterUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobMaster>
    {
        public JobMasterUpdateFactory()
        {
        }

        public DbCommand ConstructUpdateCommand( Database db, JobMaster jobMaster )
        {
            var cmd = db.GetStoredProcCommand( "UpdateJobMaster" );
            // Unlike every other field, the ID is added unconditionally with its value.
            db.AddInParameter( cmd, "jobMasterID", DbType.Int64, jobMaster.JobMasterID );
            // Each optional field follows one pattern. When the field is null, the parameter is
            // still declared with its type but no value, so the command always declares all ten
            // parameters; otherwise the value is supplied.
            if( jobMaster.JobName == null )
                db.AddInParameter( cmd, "jobName", DbType.String );
            else
                db.AddInParameter( cmd, "jobName", DbType.String, jobMaster.JobName );
            if( !jobMaster.WorktypeID.HasValue )
                db.AddInParameter( cmd, "worktypeID", DbType.Int32 );
            else
                db.AddInParameter( cmd, "worktypeID", DbType.Int32, jobMaster.WorktypeID );
            if( !jobMaster.DivisionID.HasValue )
                db.AddInParameter( cmd, "divisionID", DbType.Int32 );
            else
                db.AddInParameter( cmd, "divisionID", DbType.Int32, jobMaster.DivisionID );
            if( !jobMaster.LocationID.HasValue )
                db.AddInParameter( cmd, "locationID", DbType.Int32 );
            else
                db.AddInParameter( cmd, "locationID", DbType.Int32, jobMaster.LocationID );
            if( !jobMaster.Flags.HasValue )
                db.AddInParameter( cmd, "flags", DbType.Int32 );
            else
                db.AddInParameter( cmd, "flags", DbType.Int32, jobMaster.Flags );
            if( jobMaster.CreatedBy == null )
                db.AddInParameter( cmd, "createdBy", DbType.String );
            else
                db.AddInParameter( cmd, "createdBy", DbType.String, jobMaster.CreatedBy );
            if( !jobMaster.CreatedOn.HasValue )
                db.AddInParameter( cmd, "createdOn", DbType.DateTime );
            else
                db.AddInParameter( cmd, "createdOn", DbType.DateTime, jobMaster.CreatedOn );
            if( jobMaster.LastUpdatedBy == null )
                db.AddInParameter( cmd, "lastUpdatedBy", DbType.String );
            else
                db.AddInParameter( cmd, "lastUpdatedBy", DbType.String, jobMaster.LastUpdatedBy );
            if( !jobMaster.LastUpdatedOn.HasValue )
                db.AddInParameter( cmd, "lastUpdatedOn", DbType.DateTime );
            else
                db.AddInParameter( cmd, "lastUpdatedOn", DbType.DateTime, jobMaster.LastUpdatedOn );
            return cmd;
        }

        /// <summary>
        /// Maps a stored-procedure parameter name to the matching JobMaster property by an exact,
        /// case-sensitive match on the names used in ConstructUpdateCommand. For example,
        /// "worktypeID" yields "WorktypeID".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty( string dbParameter )
        {
            switch( dbParameter )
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
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                default:
                    // Any name outside the ten cases, including one with different casing, raises
                    // ArgumentException with the offending name as the parameter name.
                    // HandleSqlException does not catch it, so it replaces the intended validation
                    // exception.
                    throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), dbParameter );
            }
        }
    }
}
