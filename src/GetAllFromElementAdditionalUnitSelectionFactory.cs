/*
 * Builds the parameterless command for the get-all procedure and ignores the identity argument.
 * Its name mapper recognises no names, so a validation error raised by that procedure surfaces as
 * ArgumentException rather than a repository validation exception.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	sealed class GetAllFromElementAdditionalUnitSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromElementAdditionalUnit");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
