/*
 * Builds the command for the GetClientListByBelongsToAndRecordID stored procedure from a pair of
 * strings, and maps its parameter names back for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // Build the Factory...
    internal sealed class GetClientListByBelongsToAndRecordIDSelectionFactory : ISelectionFactory<Tuple<string, string>>, IDbToBusinessEntityNameMapper
    {
		public DbCommand ConstructSelectCommand(Database db, Tuple<string, string> tuple)
        {
			DbCommand command = db.GetStoredProcCommand("GetClientListByBelongsToAndRecordID");
			// Item1 is bound to belongsTo and Item2 to recordID, so callers must build the tuple
			// in that order; for example ("A", "7") sends belongsTo = A and recordID = 7.
			db.AddInParameter(command, "belongsTo", DbType.String, tuple.Item1);
			db.AddInParameter(command, "recordID", DbType.String, tuple.Item2);
			return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				// These names come back unchanged, still in lower camel case, and the match is
				// case-sensitive; any other name throws ArgumentException.
				case "belongsTo": return "belongsTo";
				case "recordID": return "recordID";
                default:
                    throw new System.ArgumentException(
                            string.Format(
                                System.Globalization.CultureInfo.CurrentCulture,
                                GenericResources.InvalidParameterName),
                            dbParameter);
            }
        }
    }
}
