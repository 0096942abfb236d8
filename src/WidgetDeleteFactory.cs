/*
 * Builds the DeleteWidget stored procedure command for one widget ID. It also maps that parameter
 * name back to its property when the repository reports a validation error from the delete.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class WidgetDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{

		public WidgetDeleteFactory()
		{
			return;
		}

		public DbCommand ConstructDeleteCommand(Database db, int WidgetID)
		{
			DbCommand cmd = db.GetStoredProcCommand("DeleteWidget");
			db.AddInParameter(cmd, "WidgetID", DbType.Int32, WidgetID);
			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			string lowerParameter = dbParameter;
			// The match is case-sensitive: "WidgetID" maps, while "widgetID", the spelling the
			// insert and update factories use, throws ArgumentException.
			switch (lowerParameter)
			{
				case "WidgetID":
					return "WidgetID";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

	}

}
