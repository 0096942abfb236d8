/*
 * Turns a GetLegacyQCSampleResultSearchIdentity into the GetLegacyQCSampleResultSearch
 * stored-procedure command and maps the procedure's parameter names for error reports. Each of the
 * five identity properties becomes one input parameter with the same camelCase name.
 */
using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetLegacyQCSampleResultSearchSelectionFactory : ISelectionFactory<GetLegacyQCSampleResultSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetLegacyQCSampleResultSearchIdentity> Members

        /// <summary>
        /// domainObject is dereferenced for every property without a check, so a null identity
        /// throws NullReferenceException.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, GetLegacyQCSampleResultSearchIdentity domainObject)
        {
            var command = db.GetStoredProcCommand("GetLegacyQCSampleResultSearch");

            // Null properties are passed straight to AddInParameter with no separate branch,
            // unlike the insert and update factories, which call the overload that takes no value.
            db.AddInParameter(command, "legacyQCSampleID", DbType.Int64, domainObject.LegacyQCSampleID);
            db.AddInParameter(command, "elementSymbol", DbType.String, domainObject.ElementSymbol);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "legacyQCSampleID": return "legacyQCSampleID";
                case "elementSymbol": return "elementSymbol";
                case "currentPage": return "currentPage";
                case "pageSize": return "pageSize";
                case "sortBy": return "sortBy";
                // Unknown names throw ArgumentException. Its message is the
                // GenericResources.InvalidParameterName text, formatted with no arguments, and its
                // ParamName is the rejected name.
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
            }
        }


        #endregion

    }
}
