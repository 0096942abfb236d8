using System;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Selects every SQCActionRule; the command takes no parameters, so there is nothing to map
	/// when an error names one.
	/// </summary>
	internal sealed class GetAllFromSQCActionRuleSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{   
		/// <summary>
        /// Constructs a command that can be used to retrieve a list of SQCActionRule
        /// </summary>
        /// <param name="db"></param>
        /// <param name="nullableIdentity">The empty object</param>
        /// <returns>A DbCommand object</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is ignored; it exists only to fit the selection factory
            // interface.
            return db.GetStoredProcCommand("GetAllFromSQCActionRule");
        }
         
        /// <summary>
        /// Resolves database parameters to business entity properties
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Always throws, because this command declares no parameters that an error could name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
	}
}
