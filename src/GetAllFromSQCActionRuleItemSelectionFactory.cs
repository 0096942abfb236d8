using System;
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
	internal sealed class GetAllFromSQCActionRuleItemSelectionFactory : ISelectionFactory<NullableIdentity>
	{
		/// <summary>
        /// Associates parameters in the supplied DbCommand with an SQCActionRuleItem business entity.
        /// </summary>
        /// <param name="db">A Database object to create the DbCommand.</param>
        /// <param name="nullableIdentity">The business entity containing the property values.</param>
        /// <returns>The constructed DbCommand.</returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// Fetches all rows. The identity argument is ignored and no parameters are added.
			return db.GetStoredProcCommand("GetAllFromSQCActionRuleItem");
		}

		/// <summary>
		/// This command has no parameters, so any name given here throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
