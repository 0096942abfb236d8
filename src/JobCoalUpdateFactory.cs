/*
 * Builds the UpdateJobCoal command for one JobCoal. The command sends the row's ID together with
 * its new master ID and description, and the mapper translates its three parameter names to entity
 * properties.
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
    internal class JobCoalUpdateFactory
: IDbToBusinessEntityNameMapper, IUpdateFactory<JobCoal>
{


    #region IUpdateFactory Members

    public DbCommand ConstructUpdateCommand(Database db, JobCoal jobCoal)
    {
        DbCommand command = db.GetStoredProcCommand("UpdateJobCoal");

        // The ID is sent as an input value. Unlike the insert factory, no output parameter is
        // added and no ID is read back.
        db.AddInParameter(command, "jobCoalID", DbType.Int64, jobCoal.JobCoalID);
        db.AddInParameter(command, "jobMasterID", DbType.Int64, jobCoal.JobMasterID);
        // A null description is handled the same way as in the insert factory, through the
        // overload that takes no value.
        if (jobCoal.JobCoalDescription == null)
        {
            db.AddInParameter(command, "jobCoalDescription", DbType.String);
        }
        else
        {
            db.AddInParameter(command, "jobCoalDescription", DbType.String, jobCoal.JobCoalDescription);
        }

        return command;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        // The keys are lower camel case, matching the names added above. Any other spelling throws
        // ArgumentException.
        switch(dbParameter)
        {
            case "jobCoalID":
                return "JobCoalID";
            case "jobMasterID":
                return "JobMasterID";
            case "jobCoalDescription":
                return "JobCoalDescription";
            default:
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    #endregion
}
}
