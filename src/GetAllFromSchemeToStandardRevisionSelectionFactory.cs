/*
 * Builds a stored procedure command with no parameters and ignores the identity argument it is
 * given.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromSchemeToStandardRevisionSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{

		public DbCommand ConstructSelectCommand(Database database, NullableIdentity nullableIdentity)
		{
			return database.GetStoredProcCommand("GetAllFromSchemeToStandardRevision");
		}

		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
			// The command has no parameters, so there is no name to map. Any name passed in throws
			// an ArgumentException with that name as the parameter name.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
