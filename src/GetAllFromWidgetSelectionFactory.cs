/*
 * Builds the command for the GetAllFromWidget stored procedure. The procedure takes no parameters,
 * so the NullableIdentity argument is not used.
 */
namespace BraveNor.LIMS.DAL.DataAccess;

using System;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

internal sealed class GetAllFromWidgetSelectionFactory: ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
{
	#region ISelectionFactory<NullableIdentity> Members

	public System.Data.Common.DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
	{
		return db.GetStoredProcCommand("GetAllFromWidget");
	}

	#endregion

	#region IDbToBusinessEntityNameMapper Members

	/// <summary>
	/// There are no parameters to map, so any name the database reports is rejected with an
	/// ArgumentException that carries that name.
	/// </summary>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
	}

	#endregion
}
