/*
 * Builds the command that deletes one form source setting by its integer key. It also maps the one
 * procedure parameter it sends back to an entity property name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class FormSourceSettingDeleteFactory
		: IDeleteFactory<int>,
		IDbToBusinessEntityNameMapper
	{
		#region Public Methods

		public DbCommand ConstructDeleteCommand( Database db, int FormSourceSettingID )
		{
			DbCommand command = db.GetStoredProcCommand("DeleteFormSourceSetting");
			db.AddInParameter(command, "FormSourceSettingID", DbType.Int32, FormSourceSettingID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			// The match is case-sensitive, so only "FormSourceSettingID" is recognised; the
			// camelCase "formSourceSettingID" used by the insert and update factories throws here.
			if( dbParameter == "FormSourceSettingID" )
			    return "FormSourceSettingID";

			throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName ), dbParameter );
		}

		#endregion Public Methods
    }
}
