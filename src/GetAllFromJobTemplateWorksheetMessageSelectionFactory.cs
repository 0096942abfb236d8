/*
 * Builds the command that calls the GetAllFromJobTemplateWorksheetMessage stored procedure with no
 * parameters, so the NullableIdentity argument is never read. Because there are no parameters to
 * translate, the mapper throws ArgumentException for every name it is given.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromJobTemplateWorksheetMessageSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetAllFromJobTemplateWorksheetMessageSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromJobTemplateWorksheetMessage");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
