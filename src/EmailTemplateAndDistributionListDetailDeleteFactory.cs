/*
 * Builds the command that deletes one email template and distribution list detail row by its
 * integer ID. It also maps that ID parameter's name to the matching entity property, so a
 * validation error raised by the procedure can be reported against a property.
 */
#region Using Directives
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal sealed class EmailTemplateAndDistributionListDetailDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, int EmailTemplateAndDistributionListDetailID)
        {
            var dbCommand = db.GetStoredProcCommand("DeleteEmailTemplateAndDistributionListDetail");

            db.AddInParameter(dbCommand, "EmailTemplateAndDistributionListDetailID", DbType.Int32, EmailTemplateAndDistributionListDetailID);
            
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "EmailTemplateAndDistributionListDetailID":
                    return "EmailTemplateAndDistributionListDetailID";
                default:
                    // An unknown name raises ArgumentException with the resource message and the
                    // name as ParamName. Because this runs inside the repository's catch block,
                    // that exception propagates to the caller.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
