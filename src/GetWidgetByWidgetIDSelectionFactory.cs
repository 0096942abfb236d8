namespace BraveNor.LIMS.DAL.DataAccess;

using System;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

/// <summary>
/// Builds the call that looks up one widget by its ID.
/// </summary>
internal sealed class GetWidgetByWidgetIDSelectionFactory: ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
{
	#region ISelectionFactory<Int32> Members

	public System.Data.Common.DbCommand ConstructSelectCommand(
		Database db, 
		Int32 WidgetID)
	{
		System.Data.Common.DbCommand cmd;
		cmd = db.GetStoredProcCommand("GetWidgetByWidgetID");
		// The parameter name is capitalised; the mapper below checks the same spelling.
		db.AddInParameter(cmd, "WidgetID", DbType.Int32, WidgetID);
		return cmd;
	}

	#endregion

	#region IDbToBusinessEntityNameMapper Members

	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		// Only this one name can be reported back by a validation error.
		if (dbParameter == "WidgetID")
		{
			return "WidgetID";
		}
		else
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}

	#endregion
}
