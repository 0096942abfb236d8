using System;
using System.Data.SqlTypes;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Builds the lookup of one SQCActionRule by its ID.
	/// </summary>
	internal sealed class GetSQCActionRuleBySQCActionRuleIDSelectionFactory : ISelectionFactory<System.Int32>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
        /// Constructs a command that can be used to retrieve a SQCActionRule instance
        /// </summary>
        /// <param name="db"></param>
        /// <param name="SQCActionRuleID">The SQCActionRuleID to select</param>
        /// <returns>A DbCommand object</returns>
        public DbCommand ConstructSelectCommand(Database db, System.Int32 SQCActionRuleID)
        {
            DbCommand dbCommand =  db.GetStoredProcCommand("GetSQCActionRuleBySQCActionRuleID");
            // This parameter name is capitalised, unlike the camel-case names used elsewhere, and
            // the mapper below must use the same spelling.
            db.AddInParameter(dbCommand, "SQCActionRuleID", DbType.Int32, SQCActionRuleID);
            return dbCommand;
        }
		
        /// <summary>
        /// Resolves database parameters to business entity properties
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Matches the capitalised parameter name added above.
                case "SQCActionRuleID": { return "SQCActionRuleID"; }
                default : { throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter); }
            }
        }
	}
}
