/*
 * Produces the command for GetWeighingDataDetailByWeighingDataDetailID, with the requested detail
 * ID as its single Int64 input.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWeighingDataDetailByWeighingDataDetailIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, long weighingDataDetailID)
		{
			var dbCommand = db.GetStoredProcCommand("GetWeighingDataDetailByWeighingDataDetailID");
			// The parameter name here must match the one the mapper recognises, or a validation
			// error that names it cannot be translated.
			db.AddInParameter(dbCommand, "weighingDataDetailID", DbType.Int64, weighingDataDetailID);
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Any name other than weighingDataDetailID throws ArgumentException.
			switch (dbParameter)
			{
				case "weighingDataDetailID":
					return "weighingDataDetailID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
