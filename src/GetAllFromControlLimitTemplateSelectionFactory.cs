/*
 * Builds the parameterless command for the GetAllFromControlLimitTemplate stored procedure. The
 * NullableIdentity argument is never read.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromControlLimitTemplateSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetAllFromControlLimitTemplateSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromControlLimitTemplate");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// With no parameters to report, every name given to this mapper ends in an
			// ArgumentException.
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
