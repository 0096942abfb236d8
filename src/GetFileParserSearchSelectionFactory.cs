using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is the ado.net selection factory for the GetFileParserSearch stored procedure.
    /// </summary>
    internal sealed class GetFileParserSearchSelectionFactory : ISelectionFactory<GetFileParserSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Constructors

        /// <summary>
        /// Standard constructor
        /// </summary>
        public GetFileParserSearchSelectionFactory() { }

        /// <summary>
        /// Construct a database command object whose parameters are appropriate for to the GetFileParserSearch.
        /// </summary>
        /// <param name="db">Database reference to use as factory in constructing a command.</param>
        /// <param name="domainObject">A non-null instance of an identity object for the GetFileParserSearch.</param>
        /// <returns>A database command object configured with the appropriate database parameters.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetFileParserSearchIdentity domainObject)
        {
            // These parameter names carry the "@" prefix, while the mapper below matches names
            // without it.
            DbCommand cmd = db.GetStoredProcCommand("GetFileParserSearch");

            db.AddInParameter(cmd, "@flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(cmd, "@flagsOperator", DbType.Int32, domainObject.FlagsOperator);
            // A null Active value is passed as the parameter value, so the procedure receives the
            // filter as unset.
            db.AddInParameter(cmd, "@active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(cmd, "@locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "@instrumentImportTemplateID", DbType.Int32, domainObject.InstrumentImportTemplateID);
            // Only the first five parameters are mapped below, so a validation error on a paging
            // or sort parameter throws an ArgumentException.
            db.AddInParameter(cmd, "@currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "@pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "@sortBy", DbType.String, domainObject.SortBy);
            return cmd;
        }

        /// <summary>
        /// Maps the database parameter name to the business entity property name.
        /// </summary>
        /// <param name="dbParameter">Database Parameter.</param>
        /// <returns>Business Entity Property Name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            #region Validation of Preconditions
            // This validates dbParameter before the switch, so a bad value fails there rather than
            // falling to the default case.
            ArgumentValidation.CheckParameter(dbParameter, "dbParameter");
            #endregion Validation of Preconditions

            switch (dbParameter)
            {
                case "flags":
                    return "Flags";
                case "flagsOperator":
                    return "FlagsOperator";
                case "active":
                    return "Active";
                case "locationID":
                    return "LocationID";
                case "instrumentImportTemplateID":
                    return "InstrumentImportTemplateID";
                default:
                    // The formatted message is the exception message and the unmatched name
                    // becomes ParamName.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion Public Constructors
    }
}
