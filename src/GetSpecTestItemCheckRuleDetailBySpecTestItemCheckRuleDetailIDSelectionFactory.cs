/*
 * Builds the stored-procedure command that fetches one check rule detail by its ID. It also maps
 * that command's single parameter name to the entity property of the same name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetSpecTestItemCheckRuleDetailBySpecTestItemCheckRuleDetailIDSelectionFactory : ISelectionFactory<int>,
																	  IDbToBusinessEntityNameMapper
	{
		#region Public Methods
		
		public DbCommand ConstructSelectCommand(Database db, int SpecTestItemCheckRuleDetailID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetSpecTestItemCheckRuleDetailBySpecTestItemCheckRuleDetailID");
			// This parameter name must match the mapper's case label exactly, because the switch
			// compares strings case-sensitively.
			db.AddInParameter(dbCommand, "SpecTestItemCheckRuleDetailID", DbType.Int32, SpecTestItemCheckRuleDetailID);
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "SpecTestItemCheckRuleDetailID": 
					return "SpecTestItemCheckRuleDetailID";

				default:
					// Any other name is rejected. The message text comes from the shared resource,
					// and the offending name is passed as the exception's parameter name.
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture,
								GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
}	
