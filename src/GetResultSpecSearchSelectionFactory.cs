/*
 * Builds the GetResultSpecSearch stored-procedure command from a GetResultSpecSearchIdentity by
 * binding each of its properties as an input parameter. It also maps the command's lower-camel
 * parameter names back to the identity's property names. Both members must list the same names, so
 * adding a search criterion means changing the identity, the command and the switch together.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetResultSpecSearchSelectionFactory : ISelectionFactory<GetResultSpecSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetResultSpecSearchIdentity> Members

        /// <summary>
        /// All ten criteria are always added, including unset ones, so the procedure receives every
        /// parameter on each call. How it treats the null ones is decided by the procedure itself.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetResultSpecSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetResultSpecSearch");
            db.AddInParameter(dbCommand, "resultSpecID", DbType.Int64, domainObject.ResultSpecID);
            db.AddInParameter(dbCommand, "resultID", DbType.Int64, domainObject.ResultID);
            db.AddInParameter(dbCommand, "specID", DbType.Int32, domainObject.SpecID);
            db.AddInParameter(dbCommand, "specVersionNo", DbType.String, domainObject.SpecVersionNo);
            db.AddInParameter(dbCommand, "specName", DbType.String, domainObject.SpecName);
            db.AddInParameter(dbCommand, "specElementLimitID", DbType.Int32, domainObject.SpecElementLimitID);
            db.AddInParameter(dbCommand, "subGroupID", DbType.Int32, domainObject.SubGroupID);
            // Paging values and the sort text are passed through exactly as given, and no page
            // arithmetic is done on this side.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        /// <summary>
        /// Translates a command parameter name to the matching property name, for example
        /// "specName" becomes "SpecName".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "resultSpecID":
                    return "ResultSpecID";
                case "resultID":
                    return "ResultID";
                case "specID":
                    return "SpecID";
                case "specVersionNo":
                    return "SpecVersionNo";
                case "specName":
                    return "SpecName";
                case "specElementLimitID":
                    return "SpecElementLimitID";
                case "subGroupID":
                    return "SubGroupID";
                case "reportFormat":
                    return "ReportFormat";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
            }
            // Matching is exact and case-sensitive, so "ResultSpecID" with a capital R, or any
            // unlisted name, ends here with an ArgumentException that names the parameter.
            throw new ArgumentException (string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion

    }
}
