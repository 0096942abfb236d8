/*
 * Builds the ProcessManyObjectXMLXML command, sending the caller's XML string unchanged as the
 * single XML input, and maps only that parameter name back.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// ProcessManyObjectXMLXML data access selection factory implementation.
	/// </summary>
	internal sealed class ProcessManyObjectXMLXMLSelectionFactory : ISelectionFactory<string>
	{
		#region Methods

		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyObjectXMLXML");
			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "XML":
					return "XML";				
				default:
					// Other names throw, with the unmatched name as the exception message.
					throw new System.ArgumentException(dbParameter);
			}
		}

		#endregion // Methods
	}
}
