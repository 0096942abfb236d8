using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Used to construct SQLCommand that will fetch data from database
	/// </summary>
	internal sealed class ProcessManySQCWorksheetStagingXMLSelectionFactory : ISelectionFactory<string>
	{
		public ProcessManySQCWorksheetStagingXMLSelectionFactory() { }
		/// <summary>
		/// Create select command that will fetch data from database
		/// </summary>
		/// <param name="db">Database instance retrieved from connection manager</param>
		public DbCommand ConstructSelectCommand(Database db, string itemXML) 
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManySQCWorksheetStagingXML");
			// The XML is sent as an nvarchar string, with no local check that it is well formed.
			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

			return dbCommand;
		}
		/// <summary>
		/// Map database parameter to business entity property for ProcessManySQCWorksheetStagingXML
		/// </summary>
		/// <param name="dbParameter">database parameter to map</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			  {
				    case "XML":
				        return "XML";
                    default:
						// Unlike the other mappers, this throws with the parameter name as the
						// message rather than the shared resource text.
						throw new ArgumentException(dbParameter);
			}
		}
	}
}
