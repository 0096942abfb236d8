using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is the factory for the GetFileParserLogSearch stored procedure.
    /// </summary>
    internal sealed class GetFileParserLogSearchSelectionFactory : ISelectionFactory<GetFileParserLogSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Constructors
        public GetFileParserLogSearchSelectionFactory() { }

        /// <summary>
        /// Construct a database command object whose parameters are appropriate for to the GetFileParserLogSearch.
        /// </summary>
        /// <param name="db">Database reference to use as factory in constructing a command.</param>
        /// <param name="domainObject">A non-null instance of an identity object for the GetFileParserLogSearch.</param>
        /// <returns>A database command object configured with the appropriate database parameters.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetFileParserLogSearchIdentity domainObject)
        {
            // The parameter names are given without an "@" prefix, unlike GetFileParserSearch;
            // they must still match the procedure's own parameter names.
            DbCommand cmd = db.GetStoredProcCommand("GetFileParserLogSearch");

            // A null nullable value is passed as the parameter value, so the procedure receives
            // that parameter as unset.
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(cmd, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "statusID", DbType.Int32, domainObject.StatusID);
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            return cmd;
        }

        /// <summary>
        /// Maps the database parameter name to the business entity property name.
        /// </summary>
        /// <param name="dbParameter">Database Parameter.</param>
        /// <returns>Business Entity Property Name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the four filter parameters are mapped, and each is returned in its lower-case
            // form; any other name, including the paging or sort parameters, throws an
            // ArgumentException.
            switch (dbParameter)
            {
                case "flags":
                    return "flags";
                case "flagsOperator":
                    return "flagsOperator";
                case "locationID":
                    return "locationID";
                case "statusID":
                    return "statusID";
                default:
                    // The formatted message is passed as the exception message and the parameter
                    // name as ParamName.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion Public Constructors
    }
}
