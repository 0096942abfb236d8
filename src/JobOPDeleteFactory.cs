/*
 * Builds the DeleteJobOP stored procedure command for one job id. It also maps the procedure's
 * JobID parameter name back to the entity property when the repository handles a SQL error.
 */
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobOPDeleteFactory : IDeleteFactory<Int64>,
                                             IDbToBusinessEntityNameMapper
    {
        public JobOPDeleteFactory()
        {
        }
        public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, Int64 JobID)
        {
            var deleteCommand = db.GetStoredProcCommand("DeleteJobOP");
            db.AddInParameter(deleteCommand, "JobID", DbType.Int64, JobID);
            return deleteCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Unlike the insert and update mappers, this label is "JobID" with a capital J,
                // matching the parameter added above. The switch compares case-sensitively.
                case "JobID":
                    return "JobID";
                default:
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
