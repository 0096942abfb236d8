/*
 * Builds the command for the GetResultSpecLimitSearch stored procedure from a set of optional
 * filters plus paging and sorting arguments. GetResultSpecLimitSearchIdentity only carries those
 * nine values. ConstructSelectCommand copies each of them into an input parameter and returns the
 * command without running it. MapDbParameterToBusinessEntityProperty translates a stored procedure
 * parameter name back to a property name and throws for any name it does not know.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for GetResultSpecLimitSearchIdentity.
    /// </summary>
    internal class GetResultSpecLimitSearchIdentity
    {
        /// <summary>
        /// Every filter is nullable, so a caller can leave any of them unset. The value, null
        /// included, is handed on unchanged as the parameter value.
        /// </summary>
        public int? ResultSpecLimitID { get; set; }
        public long? ResultID { get; set; }
        public int? SpecID { get; set; }
        public string SpecVersionNo { get; set; }
        public string SpecName { get; set; }
        public int? SpecElementLimitID { get; set; }
        /// <summary>
        /// The paging and sort values travel with the filters and become the currentPage, pageSize
        /// and sortBy parameters. Nothing here checks their range, so a page size of zero, for
        /// example, reaches the procedure as is.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }

        /// <summary>
        /// Several neighbouring arguments share the type int? (specID, specElementLimitID,
        /// currentPage, pageSize), so arguments passed in the wrong order still compile and are
        /// assigned to the wrong properties.
        /// </summary>
        public GetResultSpecLimitSearchIdentity(int? resultSpecLimitID, long? resultID, int? specID, string specVersionNo, string specName, int? specElementLimitID, int? currentPage, int? pageSize, string sortBy)
        {

            ResultSpecLimitID = resultSpecLimitID;
            ResultID = resultID;
            SpecID = specID;
            SpecVersionNo = specVersionNo;
            SpecName = specName;
            SpecElementLimitID = specElementLimitID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
    }

    /// <summary>
    /// Summary description for GetResultSpecLimitSearchSelectionFactory.
    /// </summary>
    internal sealed class GetResultSpecLimitSearchSelectionFactory : ISelectionFactory<GetResultSpecLimitSearchIdentity>, IDbToBusinessEntityNameMapper

    {
        #region ISelectionFactory<GetResultSpecLimitSearchIdentity> Members

        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="domainObject">The domain object.</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, GetResultSpecLimitSearchIdentity domainObject)
        {
             // Only builds the command; executing and disposing it are left to the caller.
             DbCommand command = db.GetStoredProcCommand("GetResultSpecLimitSearch");

			db.AddInParameter( command, "resultSpecLimitID", DbType.Int32, domainObject.ResultSpecLimitID );
			// resultID is the only 64-bit parameter, matching the long? ResultID property.
			db.AddInParameter( command, "resultID", DbType.Int64, domainObject.ResultID );
			db.AddInParameter( command, "specID", DbType.Int32, domainObject.SpecID );
			db.AddInParameter( command, "specVersionNo", DbType.String, domainObject.SpecVersionNo );
			db.AddInParameter( command, "specName", DbType.String, domainObject.SpecName );
			db.AddInParameter( command, "specElementLimitID", DbType.Int32, domainObject.SpecElementLimitID );
			db.AddInParameter( command, "currentPage", DbType.Int32, domainObject.CurrentPage );
			db.AddInParameter( command, "pageSize", DbType.Int32, domainObject.PageSize );
			db.AddInParameter( command, "sortBy", DbType.String, domainObject.SortBy );

            return command;
        }

        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            string businessEntityProperty = null;
            // The switch uses exact, case-sensitive string comparison. "specName" maps to
            // "SpecName", while "SpecName" or "specname" falls to the default and throws.
            switch (dbParameter)
            {
                case "resultSpecLimitID":
                    businessEntityProperty = "ResultSpecLimitID";
                    break;
                case "resultID":
                    businessEntityProperty = "ResultID";
                    break;
                case "specID":
                    businessEntityProperty = "SpecID";
                    break;
                case "specVersionNo":
                    businessEntityProperty = "SpecVersionNo";
                    break;
                case "specName":
                    businessEntityProperty = "SpecName";
                    break;
                case "specElementLimitID":
                    businessEntityProperty = "SpecElementLimitID";
                    break;
                case "reportFormat":
                    businessEntityProperty = "ReportFormat";
                    break;
                case "reportFormatPriority":
                    businessEntityProperty = "ReportFormatPriority";
                    break;
                case "currentPage":
                    businessEntityProperty = "CurrentPage";
                    break;
                case "pageSize":
                    businessEntityProperty = "PageSize";
                    break;
                case "sortBy":
                    businessEntityProperty = "SortBy";
                    break;
                // Unknown names raise ArgumentException, with the shared InvalidParameterName
                // resource text as the message and the offending name as ParamName.
                default:
                    throw new ArgumentException(
                        string.Format(System.Globalization.CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName),
                        dbParameter);
            }
            // This line is reached only through a matching case, so the result is never null.
            return businessEntityProperty;
        }
        #endregion
    }
}
