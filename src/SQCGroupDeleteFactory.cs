/*
 * Builds the command for the DeleteSQCGroup procedure from a bare group ID, with no entity object
 * involved.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SQCGroupDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        public SQCGroupDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, long SQCGroupID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteSQCGroup");
            // The parameter name is capitalised here, unlike the lower camel case of the insert
            // and update factories, and the mapper below accepts exactly this spelling.
            db.AddInParameter(cmd, "SQCGroupID", DbType.Int64, SQCGroupID);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "SQCGroupID":
                    return "SQCGroupID";

                default:
                    // Any other name throws ArgumentException carrying that name.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);

            }
        }
    }
}
