/*
 * Wraps a caller's XML string in a command for the ProcessManySQCDataSourceXML stored procedure
 * and maps its single parameter name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

// DataAccess
// BraveNor.LIMS.DAL.DataAccess
// ProcessManySQCDataSourceXMLSelectionFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManySQCDataSourceXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		public ProcessManySQCDataSourceXMLSelectionFactory() { }

		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand cmd;

			cmd = db.GetStoredProcCommand("ProcessManySQCDataSourceXML");
			// The XML goes in unchanged as one string parameter, and nothing here parses or
			// validates it.
			db.AddInParameter(cmd, "XML", DbType.String, itemXML);

			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "XML":
					{
						return "XML";
					}
				default:
					{
						// Unlike the other mappers, this exception's message is the unknown name
						// itself, with no resource text.
						throw new ArgumentException(dbParameter);
					}
			}
		}
	}
}
