/*
 * Builds the GetBatchByBatchNameAndSchemeID command from a GetBatchCustomSearchIdentity's
 * BatchName and SchemeID. It also maps those two parameter names to property names for error
 * reporting.
 */
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetBatchByBatchNameAndSchemeIDSelectionFactory
        : ISelectionFactory<GetBatchCustomSearchIdentity>,
            IDbToBusinessEntityNameMapper
    {
        public GetBatchByBatchNameAndSchemeIDSelectionFactory() { }

        /// <summary>
        /// Both values are bound directly, with no DBNull substitution. A null BatchName therefore
        /// becomes a parameter with a null Value.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetBatchCustomSearchIdentity domainObject)
        {
            DbCommand getB = db.GetStoredProcCommand("GetBatchByBatchNameAndSchemeID");
            db.AddInParameter(getB, "batchName", System.Data.DbType.String, domainObject.BatchName);
            db.AddInParameter(getB, "schemeID", System.Data.DbType.Int32, domainObject.SchemeID);

            return getB;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Exactly two names are recognised, and each maps to a capitalised property. For example,
        /// "schemeID" becomes "SchemeID".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "batchName":
                    return "BatchName";
                case "schemeID":
                    return "SchemeID";
                default:
                    // Unlike the business-unit factories, the message comes from
                    // GenericResources.InvalidParameterName, and the unknown name is carried in
                    // the exception's ParamName.
                    throw new ArgumentException(String.Format(
                        CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
