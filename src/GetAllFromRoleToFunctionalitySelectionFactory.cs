/*
 * Builds the command for the GetAllFromRoleToFunctionality stored procedure, which takes no
 * inputs, and pairs it with a name mapper that has no parameter names to resolve.
 */
using System;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetAllFromRoleToFunctionalitySelectionFactory

	internal sealed class GetAllFromRoleToFunctionalitySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region Public methods

		#region ConstructSelectCommand
		
		/// <summary>
		/// The nullableIdentity argument is never read, so every call yields the same parameterless
		/// command.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			const string GET_ALL_FROM_ROLE_TO_FUNCTIONALITY_STORED_PROCEDURE = "GetAllFromRoleToFunctionality"; 

			DbCommand dataAccessQuery;
			dataAccessQuery = db.GetStoredProcCommand(GET_ALL_FROM_ROLE_TO_FUNCTIONALITY_STORED_PROCEDURE);

			// No input paramaters - All records returned.
			return dataAccessQuery;
		} 

		#endregion

		#region MapDbParameterToBusinessEntityProperty

		/// <summary>
		/// Throws for every input, null included, because no parameter exists to map; the message
		/// is the InvalidParameterName resource and dbParameter becomes the exception's ParamName.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
  
		#endregion
	} 

	#endregion

}
