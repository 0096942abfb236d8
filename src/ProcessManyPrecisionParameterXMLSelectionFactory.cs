/*
 * Wraps an XML string as the single XML parameter of the ProcessManyPrecisionParameterXML
 * procedure, and maps that one name when errors are reported.
 */
using System;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyPrecisionParameterXMLSelectionFactory
		: ISelectionFactory<string>
		, IDbToBusinessEntityNameMapper
	{
#region "ISelectionFactory Members"

		public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, string itemXML)
		{
			DbCommand command = db.GetStoredProcCommand("ProcessManyPrecisionParameterXML");

			// The XML is bound as DbType.String, so it is sent as plain text.
			db.AddInParameter(command, "XML", System.Data.DbType.String, itemXML);

			return command;
		}
#endregion

#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "XML":
					return "XML";
				default:
					// Unlike the other mappers shown, the exception message is just the unknown
					// name, with no formatted resource text.
					throw new ArgumentException(dbParameter);
			}
		}
#endregion
	}

}
