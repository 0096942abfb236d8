/*
 * Builds the lookup-by-key command, passing the requested key as the procedure's single input
 * parameter, and maps error parameter names back to properties.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	sealed class GetElementAdditionalUnitByElementAdditionalUnitIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, int ElementAdditionalUnitID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetElementAdditionalUnitByElementAdditionalUnitID");

			db.AddInParameter(dbCommand, "ElementAdditionalUnitID", DbType.Int32, ElementAdditionalUnitID);


			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The comparison is exact and case-sensitive, matching the capitalised parameter name
			// added above. As a result, the lowercase "elementAdditionalUnitID" used by the insert
			// and update factories is rejected with ArgumentException.
			if( dbParameter == "ElementAdditionalUnitID" ) {
				return "ElementAdditionalUnitID";
			}
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
