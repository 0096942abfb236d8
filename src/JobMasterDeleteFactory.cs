/*
 * Builds the DeleteJobMaster stored-procedure command for one JobMaster, identified only by its
 * 64-bit ID. Its mapper translates that one parameter name back to the JobMasterID property.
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
    internal sealed class JobMasterDeleteFactory
: IDeleteFactory<System.Int64>, IDbToBusinessEntityNameMapper
{

    #region IDeleteFactory Members

    public DbCommand ConstructDeleteCommand(Database db, System.Int64 JobMasterID)
    {
        DbCommand command = db.GetStoredProcCommand("DeleteJobMaster");

        // Only the ID is sent; no other JobMaster field takes part in the delete.
        db.AddInParameter(command, "JobMasterID", DbType.Int64, JobMasterID);

        return command;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        // The match is case-sensitive: "JobMasterID" maps to its property, and every other string,
        // including "jobMasterID", throws ArgumentException.
        switch(dbParameter)
        {
            case "JobMasterID":
                return "JobMasterID";
            default:
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    #endregion
}
}
