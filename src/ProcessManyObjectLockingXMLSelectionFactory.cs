/*
 * Builds the ProcessManyObjectLockingXML stored procedure command, sending the item XML as one
 * string parameter named "XML". It maps only that name back for errors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Defines the structured query to execute ProcessManyObjectLockingXML
  /// </summary>
	internal sealed class ProcessManyObjectLockingXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			string storedProcName = "ProcessManyObjectLockingXML";

			var dbCommandWrapper = db.GetStoredProcCommand(storedProcName);

			// The whole XML document goes into one DbType.String parameter.
			db.AddInParameter(dbCommandWrapper, "XML", DbType.String, itemXML);

			return dbCommandWrapper;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// "XML" maps to itself. Any other name throws an ArgumentException that carries the
			// name as its message.
			if (dbParameter == "XML")
				return "XML";

			throw new ArgumentException(dbParameter);
		}

		#endregion
	}
}
