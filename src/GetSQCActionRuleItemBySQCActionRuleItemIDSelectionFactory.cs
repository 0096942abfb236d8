using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// An implementation of ISelectionFactory for SQCActionRuleItem business entities.
	/// </summary>
	internal sealed class GetSQCActionRuleItemBySQCActionRuleItemIDSelectionFactory : ISelectionFactory<int>
	{
		/// <summary>
        /// Associates parameters in the supplied DbCommand with an SQCActionRuleItem business entity.
        /// </summary>
        /// <param name="db">A Database object to create the DbCommand.</param>
        /// <param name="SQCActionRuleItemID">The business entity containing the property values.</param>
        /// <returns>The constructed DbCommand.</returns>
		public DbCommand ConstructSelectCommand(Database db, int SQCActionRuleItemID)
		{
		
			// The parameter name is spelled with an upper-case S here, unlike the camel-case names
			// used in the search and update factories. The mapping below uses the same spelling.
			DbCommand command = db.GetStoredProcCommand("GetSQCActionRuleItemBySQCActionRuleItemID");
			db.AddInParameter(command, "SQCActionRuleItemID", DbType.Int32, SQCActionRuleItemID);
			return command;

		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The comparison is exact and case-sensitive, so only this one spelling maps; any
			// other name throws.
			if (dbParameter == "SQCActionRuleItemID")
			{
				return "SQCActionRuleItemID"; 
			}
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
