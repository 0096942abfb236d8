/*
 * Builds the command for the parameterless GetAllFromSchemeElementToLocation stored procedure and
 * supplies the name mapper that SQL error handling relies on.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
#region GetAllFromSchemeElementToLocationSelectionFactory
	
	internal sealed class GetAllFromSchemeElementToLocationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<NullableIdentity> Members
	
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// No parameters are added, so every call runs the same procedure with no filter.
			return db.GetStoredProcCommand("GetAllFromSchemeElementToLocation");
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
			// With no command parameters there is nothing to map, so every name is rejected; the
			// name passed in becomes the exception's ParamName.
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
#endregion
}
