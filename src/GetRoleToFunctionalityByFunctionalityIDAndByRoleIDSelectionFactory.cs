/*
 * Builds the stored procedure command that looks up role-to-functionality rows by a
 * FunctionalityID and RoleID pair, taking both values from the identity object passed in. The
 * mapper resolves a known parameter name to a property name and rejects every other name.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetRoleToFunctionalityByFunctionalityIDAndByRoleIDSelectionFactory

	internal sealed class GetRoleToFunctionalityByFunctionalityIDAndByRoleIDSelectionFactory : ISelectionFactory<GetRoleToFunctionalityByFunctionalityIDAndByRoleIDIdentity>, IDbToBusinessEntityNameMapper
	{
		#region Public methods

		#region ConstructSelectCommand
		
		public DbCommand ConstructSelectCommand(Database db, GetRoleToFunctionalityByFunctionalityIDAndByRoleIDIdentity getRoleToFunctionalityByFunctionalityIDAndByRoleIDIdentity)
		{
			// StoredProcedure names
			const string getRoleToFunctionalityByFunctionalityIDAndByRoleID_STORED_PROCEDURE = "GetRoleToFunctionalityByFunctionalityIDAndByRoleID"; 

			// DB parameters
			const string FUNCTIONALITYID_DB_PARAMETER = "FunctionalityID";
			const string ROLEID_DB_PARAMETER = "RoleID";

			DbCommand dataAccessQuery;
			dataAccessQuery = db.GetStoredProcCommand(getRoleToFunctionalityByFunctionalityIDAndByRoleID_STORED_PROCEDURE);

			// Add the input parameters from the object
			db.AddInParameter(dataAccessQuery, FUNCTIONALITYID_DB_PARAMETER, DbType.Int32, getRoleToFunctionalityByFunctionalityIDAndByRoleIDIdentity.FunctionalityID);
			// Both inputs are added as Int32 and come straight from the identity; a null identity
			// throws on the first property read, after the command already exists.
			db.AddInParameter(dataAccessQuery, ROLEID_DB_PARAMETER, DbType.Int32, getRoleToFunctionalityByFunctionalityIDAndByRoleIDIdentity.RoleID);
			return dataAccessQuery;
		} 

		#endregion

		#region MapDbParameterToBusinessEntityProperty

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// DB parameters
			const string FUNCTIONALITYID_DB_PARAMETER = "functionalityID";
			const string ROLEID_DB_PARAMETER = "roleID";

			// The switch is exact and case-sensitive: "functionalityID" and "roleID" come back
			// unchanged, while any other spelling, such as "RoleID" with a capital R, or null,
			// throws an ArgumentException whose ParamName is the input.
			switch (dbParameter)
			{
				case FUNCTIONALITYID_DB_PARAMETER:
					return "functionalityID";
				case ROLEID_DB_PARAMETER:
					return "roleID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion

		#endregion
	} 

	#endregion

}
