/*
 * Carries the filters, page settings and sort key for a SQCActionDetail search and turns them into
 * a GetSQCActionDetailSearch stored-procedure command. The caller fills a
 * GetSQCActionDetailSearchIdentity, and the selection factory copies each of its eight properties
 * into a same-named, camel-cased input parameter. The mapper reverses that naming, turning a
 * parameter name back into the property it came from.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Every filter and paging value is either nullable or a reference type, so any of them may be
    /// left unset. The constructor takes all eight in the same order as the properties and stores
    /// them unchanged.
    /// </summary>
    internal class GetSQCActionDetailSearchIdentity
    {
        #region Properties

        public Int32? SQCActionDetailID
        {
            get;
            set;
        }

        public Int32? SQCActionID
        {
            get;
            set;
        }

        public String Name
        {
            get;
            set;
        }

        public String CalculationFunction
        {
            get;
            set;
        }

        public Int32? Flags
        {
            get;
            set;
        }

        public Int32? CurrentPage
        {
            get;
            set;
        }

        public Int32? PageSize
        {
            get;
            set;
        }

        public String SortBy
        {
            get;
            set;
        }

        #endregion

        #region Constructors

        public GetSQCActionDetailSearchIdentity(Int32? sQCActionDetailID, Int32? sQCActionID, String name, String calculationFunction, Int32? flags, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            this.SQCActionDetailID = sQCActionDetailID;
            this.SQCActionID = sQCActionID;
            this.Name = name;
            this.CalculationFunction = calculationFunction;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        #endregion
    }

    internal sealed class GetSQCActionDetailSearchSelectionFactory : ISelectionFactory<GetSQCActionDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Each property is passed straight to AddInParameter with no null check of its own, unlike
        /// SpecUpdateFactory, which branches on null for every field. Parameter names are
        /// camel-cased and must match the procedure's declared names.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSQCActionDetailSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetSQCActionDetailSearch");

            db.AddInParameter(cmd, "sQCActionDetailID", DbType.Int32, domainObject.SQCActionDetailID);
            db.AddInParameter(cmd, "sQCActionID", DbType.Int32, domainObject.SQCActionID);
            db.AddInParameter(cmd, "name", DbType.String, domainObject.Name);
            db.AddInParameter(cmd, "calculationFunction", DbType.String, domainObject.CalculationFunction);
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            // CurrentPage and PageSize get no range check here, so zero or negative values reach
            // the procedure unchanged.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The switch is case-sensitive and accepts only the eight camel-cased names. For example,
        /// "sQCActionID" maps to "SQCActionID", while "SQCActionID" falls through to the default
        /// and throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sQCActionDetailID":
                    return "SQCActionDetailID";
                case "sQCActionID":
                    return "SQCActionID";
                case "name":
                    return "Name";
                case "calculationFunction":
                    return "CalculationFunction";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion

    }
}
