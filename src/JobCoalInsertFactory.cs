/*
 * Creates the InsertJobCoal command from a JobCoal and writes the generated ID back to the entity.
 * ConstructInsertCommand must run and its command must be executed before SetNewID reads the
 * output parameter from that same command.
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
    internal sealed class JobCoalInsertFactory
: IDbToBusinessEntityNameMapper, IInsertFactory<JobCoal>
{


    #region IInsertFactory Members

    public DbCommand ConstructInsertCommand(Database db, JobCoal jobCoal)
    {
        DbCommand command = db.GetStoredProcCommand("InsertJobCoal");

        db.AddInParameter(command, "jobMasterID", DbType.Int64, jobCoal.JobMasterID);
        // When the description is null, the parameter is added through the overload that takes no
        // value, instead of being passed a null value.
        if (jobCoal.JobCoalDescription == null)
        {
            db.AddInParameter(command, "jobCoalDescription", DbType.String);
        }
        else
        {
            db.AddInParameter(command, "jobCoalDescription", DbType.String, jobCoal.JobCoalDescription);
        }

        // The output size of 8 is the byte width of an Int64.
        db.AddOutParameter(command, "jobCoalID", DbType.Int64, 8);

        return command;
    }

    public void SetNewID(Database db, DbCommand command, JobCoal jobCoal)
    {
        // The unboxing cast to Int64 throws if the output holds DBNull or any other type, so this
        // call requires a completed insert.
        System.Int64 value = (System.Int64)db.GetParameterValue(command, "JobCoalID");
        jobCoal.JobCoalID = value;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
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
