/*
 * Builds the command that fetches several widgets at once by packing the list of IDs into a single
 * comma-separated string parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess;

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

internal sealed class GetWidgetByWidgetIDsSelectionFactory: ISelectionFactory<List<Int32>>, IDbToBusinessEntityNameMapper
{
	#region ISelectionFactory<List<Int32>> Members

	public System.Data.Common.DbCommand ConstructSelectCommand(
		Database db, 
		List<Int32> WidgetIDs)
	{
		System.Data.Common.DbCommand cmd;
		cmd = db.GetStoredProcCommand("GetWidgetByWidgetIDs");
		// string.Join turns the list into text: [3, 17, 42] becomes "3,17,42", and an empty list
		// becomes an empty string. The procedure receives one string, not a list.
		db.AddInParameter(cmd, "WidgetIDs", DbType.String, string.Join(",", WidgetIDs));
		return cmd;
	}

	#endregion

	#region IDbToBusinessEntityNameMapper Members

	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		if (dbParameter == "WidgetIDs")
		{
			return "WidgetIDs";
		}
		else
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}

	#endregion
}
