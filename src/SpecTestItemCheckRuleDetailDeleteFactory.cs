/*
 * Builds the stored-procedure command that deletes one check rule detail by ID. It also maps the
 * command's single parameter name to the entity property of the same name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class SpecTestItemCheckRuleDetailDeleteFactory : IDeleteFactory<int>,
																	  IDbToBusinessEntityNameMapper
	{
		#region Public Methods
		
		public DbCommand ConstructDeleteCommand(Database db, int SpecTestItemCheckRuleDetailID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteSpecTestItemCheckRuleDetail");
			// The ID is a non-nullable int, so the command always carries a value. Nothing here
			// checks that the ID names an existing row.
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
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture,
								GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
}	
