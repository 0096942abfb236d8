/*
 * Builds the command for the batch procedure that takes a MasterConfigType XML document as its one
 * parameter, named XML, and maps that name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// ProcessManyMasterConfigTypeXML selection factory.
	/// </summary>
	internal sealed class ProcessManyMasterConfigTypeXMLSelectionFactory : ISelectionFactory<String>
	, IDbToBusinessEntityNameMapper
	{
		#region Constructors
		/// <summary>
		/// Creates a ProcessManyMasterConfigTypeXMLSelectionFactory instance.
		/// </summary>
		public ProcessManyMasterConfigTypeXMLSelectionFactory() : base()
		{
		}
		#endregion
		
		public DbCommand ConstructSelectCommand(Database db, String itemXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyMasterConfigTypeXML");
			// The string is sent as DbType.String without validation, so null or malformed XML
			// reaches the procedure unchanged.
			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
			return dbCommand;
		}
		
		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
			if (dbParameter == "XML")
			{
				return "XML";

			}
			// Unlike the other mappers, this one puts the unknown name in the exception message
			// rather than in the parameter name.
			throw new ArgumentException(dbParameter);
		}
	}
}
