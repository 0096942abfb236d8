/*
 * Builds the command for the GetJobClientByBelongsToAndRecordID stored procedure from a pair of
 * strings, and maps its parameter names back to entity property names for error reporting.
 * JobClientRepository.GetJobClientByBelongsToAndRecordID passes the pair in, and hands this object
 * to HandleSqlException when the call fails.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobClientByBelongsToAndRecordIDSelectionFactory : ISelectionFactory<Tuple<String,  String>>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<Tuple<String,  String>> Members

        public DbCommand ConstructSelectCommand(Database db, Tuple<String,  String> ids)
        {
            DbCommand command = db.GetStoredProcCommand("GetJobClientByBelongsToAndRecordID");

			// Item1 is sent as BelongsTo and Item2 as RecordID, so the tuple order must match;
			// both go in as strings with no null check.
			db.AddInParameter(command, "BelongsTo", System.Data.DbType.String, ids.Item1);
			db.AddInParameter(command, "RecordID", System.Data.DbType.String, ids.Item2);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {

            switch (dbParameter)
            {
                case "BelongsTo":
                {
                    return "BelongsTo";
                }

                case "RecordID":
                {
                    return "RecordID";
                }

            }
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
