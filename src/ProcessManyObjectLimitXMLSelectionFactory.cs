/*
 * Builds the ProcessManyObjectLimitXML stored procedure command, sending the item XML as a single
 * string parameter named "XML". It maps only that name back for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Defines the structured query to execute ProcessManyObjectLimitXML
  /// </summary>
	internal sealed class ProcessManyObjectLimitXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			string storedProcName = "ProcessManyObjectLimitXML";

			var dbCommandWrapper = db.GetStoredProcCommand(storedProcName);

			// The XML is sent as DbType.String, so the text goes unchanged in one parameter.
			db.AddInParameter(dbCommandWrapper, "XML", DbType.String, itemXML);

			return dbCommandWrapper;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// "XML" maps to itself. Any other name throws an ArgumentException whose message, not
			// parameter name, is the given name, because this single-argument constructor sets the
			// message.
			if (dbParameter == "XML")
				return "XML";

			throw new ArgumentException(dbParameter);
		}

		#endregion
	}
}
