/*
 * Builds the parameterless GetAllFromControlLimitRule stored-procedure command. Because the
 * command has no parameters, the name mapper has nothing to translate.
 */
#region Using references
using System;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	 /// <summary>
	/// GetAllFromControlLimitRuleSelectionFactory
	/// </summary>
	internal sealed class GetAllFromControlLimitRuleSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
	#region Constructors
		/// <summary>
		/// GetAllFromControlLimitRuleSelectionFactory
		/// </summary>
		public GetAllFromControlLimitRuleSelectionFactory() { }
		#endregion

		#region ISelectionFactory Members
		/// <summary>
		/// ConstructSelectCommand
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The identity argument is ignored. It exists only to fit the generic
			// selection-factory interface.
			return db.GetStoredProcCommand("GetAllFromControlLimitRule");
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// MapDbParameterToBusinessEntityProperty
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Every name is rejected, so a validation error raised by this procedure surfaces as
			// an ArgumentException carrying the reported name.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
	}
}
