/*
 * Builds the GetFormSourceSettingByFormSourceSettingID command for one integer key. It maps that
 * parameter name back to the entity property when a database validation error names it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetFormSourceSettingByFormSourceSettingIDSelectionFactory
		: ISelectionFactory<int>,
		IDbToBusinessEntityNameMapper
	{
		#region Public Methods

		public DbCommand ConstructSelectCommand( Database db, int FormSourceSettingID )
		{
			DbCommand command = db.GetStoredProcCommand("GetFormSourceSettingByFormSourceSettingID");
			db.AddInParameter(command, "FormSourceSettingID", DbType.Int32, FormSourceSettingID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			// This is an exact, case-sensitive match: "FormSourceSettingID" maps to itself, and
			// any other name, including "formSourceSettingID", throws ArgumentException.
			if( dbParameter == "FormSourceSettingID" )
			    return "FormSourceSettingID";

			throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName ), dbParameter );
		}

		#endregion Public Methods
    }
}
