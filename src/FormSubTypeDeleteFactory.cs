/*
 * Builds the DeleteFormSubType command for one integer key and maps that single parameter name
 * back to the entity property for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class FormSubTypeDeleteFactory
		: IDeleteFactory<int>,
		IDbToBusinessEntityNameMapper
	{
		#region Public Methods

		public DbCommand ConstructDeleteCommand( Database db, int FormSubTypeID )
		{
			DbCommand command = db.GetStoredProcCommand("DeleteFormSubType");
			db.AddInParameter(command, "FormSubTypeID", DbType.Int32, FormSubTypeID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			// The match is case-sensitive, so only "FormSubTypeID" is recognised, not the
			// camelCase "formSubTypeID" used by the insert factory.
			if( dbParameter == "FormSubTypeID" )
			    return "FormSubTypeID";

			throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName ), dbParameter );
		}

		#endregion Public Methods
    }
}
