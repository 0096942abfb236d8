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
	/// An implementation of IDeleteFactory for deleteing SQCActionRuleItem objects.
	/// </summary>
	internal sealed class SQCActionRuleItemDeleteFactory : IDeleteFactory<int>
	{
		/// <summary>
        /// Creates a DbCommand for the delete operation based on the value of the SQCActionRuleItem object.
        /// </summary>
        /// <param name="db">A Database object to create the DbCommand.</param>
        /// <param name="SQCActionRuleItemID">The ID of the SQCActionRuleItemto delete.</param>
        /// <returns>The constructed DbCommand.</returns>
		public DbCommand ConstructDeleteCommand(Database db, int SQCActionRuleItemID)
		{
			// Deletes by ID only; no row version is sent.
			DbCommand command = db.GetStoredProcCommand("DeleteSQCActionRuleItem");
			db.AddInParameter(command, "SQCActionRuleItemID", DbType.Int32, SQCActionRuleItemID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the single ID parameter can be mapped; any other name throws ArgumentException.
			if (dbParameter == "SQCActionRuleItemID")
			{
				return "SQCActionRuleItemID";
			}
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
