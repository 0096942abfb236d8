/*
 * Builds the DeleteJobCoal stored-procedure command for one JobCoal, identified only by its 64-bit
 * ID. Its mapper translates that single parameter name back to the JobCoalID property.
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
    internal sealed class JobCoalDeleteFactory
: IDeleteFactory<System.Int64>, IDbToBusinessEntityNameMapper
{

    #region IDeleteFactory Members

    public DbCommand ConstructDeleteCommand(Database db, System.Int64 JobCoalID)
    {
        DbCommand command = db.GetStoredProcCommand("DeleteJobCoal");

        // Only the ID is sent, because no other field is needed to identify the row to delete.
        db.AddInParameter(command, "JobCoalID", DbType.Int64, JobCoalID);

        return command;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        // The match is case-sensitive: "JobCoalID" maps, while the lower-camel "jobCoalID" falls
        // to the default case and throws.
        switch(dbParameter)
        {
            case "JobCoalID":
                return "JobCoalID";
            default:
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    #endregion
}
}
