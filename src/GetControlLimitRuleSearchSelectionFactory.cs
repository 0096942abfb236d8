/*
 * Builds the GetControlLimitRuleSearch stored-procedure command from a
 * GetControlLimitRuleSearchIdentity, with one input parameter per property in declaration order.
 * It also maps those parameter names back to property names when a database validation error names
 * one. Unlike the insert and update factories, it has no null branches: each nullable value is
 * passed directly.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetControlLimitRuleSearchSelectionFactory : ISelectionFactory<GetControlLimitRuleSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetControlLimitRuleSearchSelectionFactory()
        {

        }
        #region ISelectionFactory Members

        /// <summary>
        /// A null Nullable boxes to a null reference, so an unset filter reaches AddInParameter as
        /// null. A null domainObject throws NullReferenceException on the first property read.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetControlLimitRuleSearchIdentity domainObject)
        {
            // Get the stored procedure command
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("GetControlLimitRuleSearch");

            // Add the parameters
            db.AddInParameter(dbCommand, "controlLimitRuleID", DbType.Int64, domainObject.ControlLimitRuleID);
            db.AddInParameter(dbCommand, "controlLimitID", DbType.Int64, domainObject.ControlLimitID);
            // EvaluartionOrder goes as Int16, the only 16-bit parameter. Its spelling here and in
            // the mapper below must stay identical.
            db.AddInParameter(dbCommand, "evaluartionOrder", DbType.Int16, domainObject.EvaluartionOrder);
            db.AddInParameter(dbCommand, "limitTypeID", DbType.Int32, domainObject.LimitTypeID);
            db.AddInParameter(dbCommand, "operator", DbType.String, domainObject.Operator);
            db.AddInParameter(dbCommand, "operand", DbType.Int32, domainObject.Operand);
            db.AddInParameter(dbCommand, "value1", DbType.String, domainObject.Value1);
            db.AddInParameter(dbCommand, "value2", DbType.String, domainObject.Value2);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            // Paging and sort values are plain parameters, passed just like the filters.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Exact, case-sensitive lookup covering all thirteen parameters added above.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "controlLimitRuleID":
                    return "ControlLimitRuleID";;
                case "controlLimitID":
                    return "ControlLimitID";;
                case "evaluartionOrder":
                    return "EvaluartionOrder";;
                case "limitTypeID":
                    return "LimitTypeID";;
                case "operator":
                    return "Operator";;
                case "operand":
                    return "Operand";;
                case "value1":
                    return "Value1";;
                case "value2":
                    return "Value2";;
                case "active":
                    return "Active";;
                case "flags":
                    return "Flags";;
                case "currentPage":
                    return "CurrentPage";;
                case "pageSize":
                    return "PageSize";;
                case "sortBy":
                    return "SortBy";;
                // The Generic prefix is needed because only BusinessEntities is imported in this
                // file.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
