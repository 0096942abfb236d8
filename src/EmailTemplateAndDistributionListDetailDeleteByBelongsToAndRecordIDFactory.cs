/*
 * Builds the delete command for DeleteEmailTemplateAndDistributionListDetailByBelongsToAndRecordID
 * from a pair of strings, and maps the procedure's parameter names to entity property names. The
 * repository hands this factory to its error handling, so a validation error that names one of
 * these parameters is reported under the matching property.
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
    internal sealed class EmailTemplateAndDistributionListDetailDeleteByBelongsToAndRecordIDFactory : IDeleteFactory<Tuple<string, string>>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, Tuple<string, string> data)
        {
            var dbCommand = db.GetStoredProcCommand("DeleteEmailTemplateAndDistributionListDetailByBelongsToAndRecordID");

            // Item1 must be the BelongsTo value and Item2 the RecordID. The repository builds the
            // tuple in that order, and swapping them would delete by the wrong keys.
            db.AddInParameter(dbCommand, "BelongsTo", DbType.String, data.Item1);
            db.AddInParameter(dbCommand, "RecordID", DbType.String, data.Item2);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "BelongsTo":
                    return "BelongsTo";
                case "RecordID":
                    return "RecordID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
