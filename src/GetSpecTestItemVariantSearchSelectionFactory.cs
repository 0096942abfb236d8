/*
 * Builds the GetSpecTestItemVariantSearch stored procedure command from a
 * GetSpecTestItemVariantSearchIdentity, copying its nine values into input parameters. The mapper
 * works in the other direction: it turns a parameter name reported by the database back into the
 * matching property name, so a validation error can point at the right field. The parameter names
 * in both methods must stay identical, because the mapper compares them exactly.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSpecTestItemVariantSearchSelectionFactory : ISelectionFactory<GetSpecTestItemVariantSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetSpecTestItemVariantSearchIdentity> Members

        public GetSpecTestItemVariantSearchSelectionFactory() { }

		public DbCommand ConstructSelectCommand(Database db, GetSpecTestItemVariantSearchIdentity domainObject)
        {
            // Every parameter is added on every call, whether or not its value is set, so the
            // procedure always receives the full set of nine names.
            DbCommand dcmd = db.GetStoredProcCommand("GetSpecTestItemVariantSearch");

            //Required fields
            db.AddInParameter(dcmd, "specTestItemVariantID", DbType.Int32, domainObject.SpecTestItemVariantID);
            db.AddInParameter(dcmd, "specTestItemCheckRuleID", DbType.Int32, domainObject.SpecTestItemCheckRuleID);
            db.AddInParameter(dcmd, "specID", DbType.Int32, domainObject.SpecID);
            db.AddInParameter(dcmd, "target", DbType.String, domainObject.Target);
            db.AddInParameter(dcmd, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dcmd, "schemeID", DbType.Int32, domainObject.SchemeID);
            // Paging and sort values are passed through without any check here, so a zero or
            // negative page size reaches the procedure unchanged.
            db.AddInParameter(dcmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dcmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dcmd, "sortBy", DbType.String, domainObject.SortBy);

            return dcmd;
        }

        #endregion

        #region IDbToBusinessEntityMapper Members
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// The switch is case-sensitive: 'flags' maps to 'Flags', while 'Flags' falls to the
			// default case and throws.
			switch (dbParameter)
			{
                case "specTestItemVariantID":
					return "SpecTestItemVariantID";

                case "specTestItemCheckRuleID":
					return "SpecTestItemCheckRuleID";

                case "specID":
					return "SpecID";

                case "target":
					return "Target";

                case "flags":
					return "Flags";

                case "schemeID":
					return "SchemeID";

				case "currentPage":
					return "CurrentPage";

				case "pageSize":
					return "PageSize";

				case "sortBy":
					return "SortBy";

				default:
					throw new ArgumentException(
						string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }
		#endregion
    }
}
