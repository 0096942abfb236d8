/*
 * Builds the GetFormSettingTypeSearch stored procedure command from a search identity. It also
 * maps the command's parameter names back to identity property names for error reporting. Every
 * identity property is added as an input without a null check, so each filter reaches the
 * procedure as whatever value the property holds.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetFormSettingTypeSearchSelectionFactory
		: ISelectionFactory<GetFormSettingTypeSearchIdentity>,
		IDbToBusinessEntityNameMapper
	{
		#region Public Methods

		public DbCommand ConstructSelectCommand( Database db, GetFormSettingTypeSearchIdentity domainObject )
		{
			DbCommand command = db.GetStoredProcCommand("GetFormSettingTypeSearch");

			// Filters, paging and sort order are all passed straight through. How empty filters,
			// page numbering and sortBy are interpreted is left to the procedure.
			db.AddInParameter(command, "formSettingTypeID", DbType.Int32, domainObject.FormSettingTypeID);
			db.AddInParameter(command, "formSettingTypeName", DbType.String, domainObject.FormSettingTypeName);
			db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

			return command;
		}

		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			// Names match case-sensitively. "pageSize" maps to "PageSize", and an unlisted name
			// throws ArgumentException with that name as its parameter name.
			switch( dbParameter )
			{
				case "formSettingTypeID":
                    return "FormSettingTypeID";
				case "formSettingTypeName":
                    return "FormSettingTypeName";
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
