/*
 * Builds the command for the stored procedure GetAllFromReportExportTemplate, which is sent with
 * no parameters, and rejects every parameter-name lookup.
 */
using System;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromReportExportTemplateSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		public System.Data.Common.DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromReportExportTemplate");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Every name is refused, since the command declares no parameters that could be
			// mapped.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
