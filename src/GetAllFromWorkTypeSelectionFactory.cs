/*
 * Builds the command for the GetAllFromWorkType stored procedure. The procedure gets no
 * parameters, so the NullableIdentity argument is ignored.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromWorkTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetAllFromWorkTypeSelectionFactory()
		{}
		
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromWorkType");
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			
			// With no parameters to map, every name is rejected with an ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
