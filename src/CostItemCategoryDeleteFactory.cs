/*
 * Builds the DeleteCostItemCategory command from an Int32 ID and maps its single parameter name
 * for error reporting; any other name throws ArgumentException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class CostItemCategoryDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper 
	{
		public CostItemCategoryDeleteFactory()
		{
		}

		public DbCommand ConstructDeleteCommand(Database db, int costItemCategoryID)
		{
			var command = db.GetStoredProcCommand("DeleteCostItemCategory");
			db.AddInParameter(command, "costItemCategoryID", DbType.Int32, costItemCategoryID);

			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if ("costItemCategoryID" == dbParameter)
			{
				return "costItemCategoryID";
			}
			else
			{ 
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
