/*
 * Builds the call that hands a block of XML text to the ProcessManySampleMMTXML stored procedure,
 * whose result rows the repository turns into SampleMMT objects.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using System.Data;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	internal sealed class ProcessManySampleMMTXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand command = db.GetStoredProcCommand("ProcessManySampleMMTXML");
			db.AddInParameter(command, "XML", DbType.String, itemXML);
			return command;
		}

		#region IDbToBusinessEntityNameMapper methods

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter) {
				case "XML":
					return "XML";
			}
			// Any name other than XML throws, with the name itself as the exception message.
			throw new ArgumentException(dbParameter);
		}

		#endregion
	}

}
