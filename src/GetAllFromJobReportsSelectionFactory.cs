/*
 * Builds a command that runs the GetAllFromJobReports stored procedure with no parameters. The
 * NullableIdentity argument only fills the ISelectionFactory signature and is never read.
 */
using System;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromJobReportsSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{

		public GetAllFromJobReportsSelectionFactory() { }

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromJobReports");
        } 


		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
				// The command has no parameters to map, so every name passed in is rejected with
				// an ArgumentException.
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
