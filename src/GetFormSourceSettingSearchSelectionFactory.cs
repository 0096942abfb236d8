/*
 * Builds the GetFormSourceSettingSearch stored procedure command from a
 * GetFormSourceSettingSearchIdentity. It maps the command's parameter names back to identity
 * property names when a database validation error names one. The repository builds the identity
 * from its search arguments, passes both to the base Find, and reuses this factory as the mapper
 * if a SqlException arrives.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetFormSourceSettingSearchSelectionFactory
		: ISelectionFactory<GetFormSourceSettingSearchIdentity>,
		IDbToBusinessEntityNameMapper
	{
		#region Public Methods

		public DbCommand ConstructSelectCommand( Database db, GetFormSourceSettingSearchIdentity domainObject )
		{
			DbCommand command = db.GetStoredProcCommand("GetFormSourceSettingSearch");

			// Nullable filters are added directly with no null check, so a null filter or paging
			// value is passed on as a null-valued parameter rather than being left out.
			db.AddInParameter(command, "formSourceSettingID", DbType.Int32, domainObject.FormSourceSettingID);
			db.AddInParameter(command, "formSettingTypeID", DbType.Int32, domainObject.FormSettingTypeID);
			db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

			return command;
		}

		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			// The match is case-sensitive. "currentPage" maps to "CurrentPage", and any other name
			// throws ArgumentException with that name as its parameter name.
			switch( dbParameter )
			{
				case "formSourceSettingID":
                    return "FormSourceSettingID";
				case "formSettingTypeID":
                    return "FormSettingTypeID";
				case "flags":
                    return "Flags";
				case "currentPage":
                    return "CurrentPage";
				case "pageSize":
                    return "PageSize";
				case "sortBy":
                    return "SortBy";
            }

            throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName ), dbParameter );
        }

		#endregion Public Methods
    }
}
