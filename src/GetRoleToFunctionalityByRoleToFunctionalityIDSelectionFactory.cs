/*
 * Prepares the GetRoleToFunctionalityByRoleToFunctionalityID stored procedure command with a
 * single integer input, and maps that one parameter name for callers that ask for it.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetRoleToFunctionalityByRoleToFunctionalityIDSelectionFactory

	internal sealed class GetRoleToFunctionalityByRoleToFunctionalityIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region Public methods

		#region ConstructSelectCommand
		
		/// <summary>
		/// The ID is added as DbType.Int32 under the name "roleToFunctionalityID"; any int, zero or
		/// negative included, is passed as given with no check here.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, int roleToFunctionalityID)
		{
			// StoredProcedure names
			const string GET_ROLETOFUNCTIONALITY_BY_ROLETOFUNCTIONALITYID_STORED_PROCEDURE = "GetRoleToFunctionalityByRoleToFunctionalityID"; 

			// DB parameters
			const string ROLEFUNCTIONALITYID_DB_PARAMETER = "roleToFunctionalityID";

			DbCommand dataAccessQuery;
			dataAccessQuery = db.GetStoredProcCommand(GET_ROLETOFUNCTIONALITY_BY_ROLETOFUNCTIONALITYID_STORED_PROCEDURE);

			// Add the input parameter from the object
			db.AddInParameter(dataAccessQuery, ROLEFUNCTIONALITYID_DB_PARAMETER, DbType.Int32, roleToFunctionalityID);
			return dataAccessQuery;
		} 

		#endregion

		#region MapDbParameterToBusinessEntityProperty

		/// <summary>
		/// Only the exact, case-sensitive string "roleToFunctionalityID" is accepted and returned
		/// unchanged; anything else, such as "RoleToFunctionalityID", throws an ArgumentException
		/// whose ParamName is the input.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			const string ROLEFUNCTIONALITYID_DB_PARAMETER = "roleToFunctionalityID";

			switch (dbParameter)
			{
				case ROLEFUNCTIONALITYID_DB_PARAMETER:
					return "roleToFunctionalityID"; 
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion

		#endregion
	} 

	#endregion

}
