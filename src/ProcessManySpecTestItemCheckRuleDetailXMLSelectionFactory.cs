/*
 * Builds the command that hands a whole XML string to the bulk-processing procedure.
 * ProcessManySpecTestItemCheckRuleDetailXMLFactory reads that procedure's result rows.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManySpecTestItemCheckRuleDetailXMLSelectionFactory : ISelectionFactory<string>,
																	  IDbToBusinessEntityNameMapper
	{
		#region Public Methods
		
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManySpecTestItemCheckRuleDetailXML");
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
					// Unlike the other mappers, this one uses the unknown name itself as the
					// exception message instead of the resource text.
					throw new ArgumentException(dbParameter);
			}
		}
		#endregion
	}
}	
