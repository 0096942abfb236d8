/*
 * Builds the command that looks up one work center detail by its 64-bit ID, and maps that single
 * parameter name back to its property for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWorkCenterDetailByWorkCenterDetailIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{

		public GetWorkCenterDetailByWorkCenterDetailIDSelectionFactory()
		{
			return;
		}

		public DbCommand ConstructSelectCommand(Database db, long WorkCenterDetailID)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetWorkCenterDetailByWorkCenterDetailID");
			db.AddInParameter(cmd, "WorkCenterDetailID", DbType.Int64, WorkCenterDetailID);
			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			string lowerParameter = dbParameter;
			// Only the exact text "WorkCenterDetailID" maps. A lower-case "workCenterDetailID", or
			// any other name, throws ArgumentException.
			switch (lowerParameter)
			{
				case "WorkCenterDetailID":
					return "WorkCenterDetailID";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

	}

}
