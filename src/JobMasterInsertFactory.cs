/*
 * Prepares the InsertJobMaster command from a JobMaster and copies the generated key back
 * afterwards. ConstructInsertCommand adds nine input parameters and one Int64 output. The caller
 * executes the command and then calls SetNewID with that same command to read the new jobMasterID.
 * The mapper translates each of the ten lower-camel parameter names to its JobMaster property.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobMasterInsertFactory
: IDbToBusinessEntityNameMapper, IInsertFactory<JobMaster>
{


    #region IInsertFactory Members

    /// <summary>
    /// Each optional field follows one pattern. When it is unset, the parameter is added through
    /// the overload that takes no value; otherwise the value is passed along with its DbType.
    /// </summary>
    public DbCommand ConstructInsertCommand(Database db, JobMaster jobMaster)
    {
        DbCommand command = db.GetStoredProcCommand("InsertJobMaster");

        // Strings are tested against null, while the nullable numbers and dates below are tested
        // with HasValue.
        if (jobMaster.JobName == null)
        {
            db.AddInParameter(command, "jobName", DbType.String);
        }
        else
        {
            db.AddInParameter(command, "jobName", DbType.String, jobMaster.JobName);
        }
        // For a set value the nullable itself is passed. For example, a WorktypeID of 5 goes in as
        // a boxed 5 typed as Int32.
        if(jobMaster.WorktypeID.HasValue == false)
        {
            db.AddInParameter(command, "worktypeID", DbType.Int32);
        }
        else
        {
            db.AddInParameter(command, "worktypeID", DbType.Int32, jobMaster.WorktypeID);
        }
        if(jobMaster.DivisionID.HasValue == false)
        {
            db.AddInParameter(command, "divisionID", DbType.Int32);
        }
        else
        {
            db.AddInParameter(command, "divisionID", DbType.Int32, jobMaster.DivisionID);
        }
        if(jobMaster.LocationID.HasValue == false)
        {
            db.AddInParameter(command, "locationID", DbType.Int32);
        }
        else
        {
            db.AddInParameter(command, "locationID", DbType.Int32, jobMaster.LocationID);
        }
        if(jobMaster.Flags.HasValue == false)
        {
            db.AddInParameter(command, "flags", DbType.Int32);
        }
        else
        {
            db.AddInParameter(command, "flags", DbType.Int32, jobMaster.Flags);
        }
        if (jobMaster.CreatedBy == null)
        {
            db.AddInParameter(command, "createdBy", DbType.String);
        }
        else
        {
            db.AddInParameter(command, "createdBy", DbType.String, jobMaster.CreatedBy);
        }
        // The audit timestamps come from the caller. Nothing here fills in CreatedOn or
        // LastUpdatedOn when they are empty.
        if(jobMaster.CreatedOn.HasValue == false)
        {
            db.AddInParameter(command, "createdOn", DbType.DateTime);
        }
        else
        {
            db.AddInParameter(command, "createdOn", DbType.DateTime, jobMaster.CreatedOn);
        }
        if (jobMaster.LastUpdatedBy == null)
        {
            db.AddInParameter(command, "lastUpdatedBy", DbType.String);
        }
        else
        {
            db.AddInParameter(command, "lastUpdatedBy", DbType.String, jobMaster.LastUpdatedBy);
        }
        if(jobMaster.LastUpdatedOn.HasValue == false)
        {
            db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
        }
        else
        {
            db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, jobMaster.LastUpdatedOn);
        }

        // The output is added after all nine inputs. Its size of 8 is the byte width of an Int64.
        db.AddOutParameter(command, "jobMasterID", DbType.Int64, 8);

        return command;
    }

    public void SetNewID(Database db, DbCommand command, JobMaster jobMaster)
    {
        // This must follow execution of the command built above. The cast to Int64 throws if the
        // output holds DBNull.
        System.Int64 value = (System.Int64)db.GetParameterValue(command, "JobMasterID");
        jobMaster.JobMasterID = value;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        // The keys are the lower-camel names used above, and each maps to the property with the
        // same name in Pascal case. Unknown names throw ArgumentException.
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
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    #endregion
}
}
