/*
 * Builds the stored-procedure command that deletes one widget query filter by its ID. It also maps
 * that single parameter name back to the entity property when the database reports an error
 * against it.
 */
namespace BraveNor.LIMS.DAL.DataAccess;

using System;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

internal sealed class WidgetQueryFilterDeleteFactory: IDeleteFactory<int>, IDbToBusinessEntityNameMapper
{
	#region IDeleteFactory<int> Members

	public System.Data.Common.DbCommand ConstructDeleteCommand(
		Database db, 
		int WidgetQueryFilterID)
	{
		System.Data.Common.DbCommand cmd;
		cmd = db.GetStoredProcCommand("DeleteWidgetQueryFilter");
		db.AddInParameter(cmd, "WidgetQueryFilterID", DbType.Int32, WidgetQueryFilterID);
		return cmd;
	}

	#endregion

	#region IDbToBusinessEntityNameMapper Members

	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		// Only the exact name "WidgetQueryFilterID" maps. Any other name throws an
		// ArgumentException that names it.
		if (dbParameter == "WidgetQueryFilterID")
		{
			return "WidgetQueryFilterID";
		}
		else
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}

	#endregion
}
