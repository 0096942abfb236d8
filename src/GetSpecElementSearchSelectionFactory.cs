/*
 * Builds the command for the GetSpecElementSearch stored procedure from a
 * GetSpecElementSearchIdentity, adding one input parameter per criteria property, eleven in all.
 * It also translates those parameter names back to the identity's property names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetSpecElementSearchSelectionFactory : ISelectionFactory<GetSpecElementSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetSpecElementSearchIdentity> Members

        /// <summary>
        /// Reads every property of domainObject, so a null domainObject fails on the first
        /// parameter.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSpecElementSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetSpecElementSearch");

            // A null Nullable property boxes to a null reference, so unset criteria are still
            // added as parameters, only with a null value.
            db.AddInParameter(cmd, "specElementID", DbType.Int32, domainObject.SpecElementID);
            // SpecID is the one parameter sent as Int64, in line with its long property type.
            db.AddInParameter(cmd, "specID", DbType.Int64, domainObject.SpecID);
            db.AddInParameter(cmd, "specElementName", DbType.String, domainObject.SpecElementName);
            db.AddInParameter(cmd, "digestCode", DbType.String, domainObject.DigestCode);
            db.AddInParameter(cmd, "elementSymbol", DbType.String, domainObject.ElementSymbol);
            db.AddInParameter(cmd, "schemeID", DbType.Int32, domainObject.SchemeID);
            db.AddInParameter(cmd, "elementID", DbType.Int32, domainObject.ElementID);
            db.AddInParameter(cmd, "displayOrder", DbType.Int32, domainObject.DisplayOrder);
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            // All eleven parameters are always added, whatever is set, so the procedure always
            // receives the full parameter list.
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Matching is exact and case-sensitive against the camel-case parameter names. For
        /// example, "schemeID" gives "SchemeID", while "SchemeID" throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "specElementID":
                    return "SpecElementID";
                case "specID":
                    return "SpecID";
                case "specElementName":
                    return "SpecElementName";
                case "digestCode":
                    return "DigestCode";
                case "elementSymbol":
                    return "ElementSymbol";
                case "schemeID":
                    return "SchemeID";
                case "elementID":
                    return "ElementID";
                case "displayOrder":
                    return "DisplayOrder";
                case "reportFormat":
                    return "ReportFormat";
                case "reportFormatPriority":
                    return "ReportFormatPriority";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
            }


            // Any name not listed, including null, throws ArgumentException with that name as the
            // parameter name.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                    GenericResources.InvalidParameterName), dbParameter);

        }

        #endregion
    }
}
