using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Selection Factory


    /// <summary>
    /// Factory to construct a query to search SpecSampleCheckRule
    /// </summary>
    /// <remarks>
    /// 
    /// The stored procedure 'GetSpecSampleCheckRuleSearch' requires some parameters:
    /// 
    ///     <param name="SpecSampleCheckRuleID">SpecSampleCheckRuleID</param>
    ///     <param name="SpecID">SpecID</param>
    ///     <param name="DisplayOrder">DisplayOrder</param>
    ///     <param name="Occurance">Occurance</param>
    ///     <param name="FieldName">FieldName</param>
    ///     <param name="Operator">Operator</param>
    ///     <param name="Operand">Operand</param>
    ///     <param name="Condition">Condition</param>
    ///     <param name="Comment">Comment</param>
    ///     <param name="Action">Action</param>
    ///     <param name="ActionType">ActionType</param>
    ///     <param name="Equation">Equation</param>
    ///     <param name="Flags">Flags</param>
    ///     <param name="Active">Active</param>
    ///     <param name="CurrentPage">Indicates the index of the page to retrieve.</param>
    ///     <param name="PageSize">Indicates the amount of records returned by page.</param>
    ///     <param name="SortBy">Indicates the name of the columns to sort by.</param>
    ///     
    /// The name of the all parameters match the name of the properties
    /// 
    /// </remarks>
    internal sealed class GetSpecSampleCheckRuleSearchSelectionFactory : ISelectionFactory<GetSpecSampleCheckRuleSearchIdentity>,
        IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<SpecSampleCheckRule> Members

        /// <summary>
        /// Factory method to construct a select command for the SpecSampleCheckRule
        /// </summary>
        /// <param name="db">Instance of the Database</param>
        /// <param name="domainObject">Search parameters from which the SpecSampleCheckRules 
        /// will be searched</param>
        /// <returns>Select command</returns>
        public DbCommand ConstructSelectCommand(Database db, GetSpecSampleCheckRuleSearchIdentity domainObject)
        {
            // The search procedure receives all seventeen parameters on every call, whether or not
            // the caller set them.
            DbCommand dbCommand = db.GetStoredProcCommand("GetSpecSampleCheckRuleSearch");

            // Parameter names here start with a lower-case letter, unlike the single-row selection
            // factory. The mapper below must use the same spelling, since the switch is
            // case-sensitive.
            db.AddInParameter(dbCommand, "specSampleCheckRuleID", DbType.Int32, domainObject.SpecSampleCheckRuleID);
            db.AddInParameter(dbCommand, "specID", DbType.Int32, domainObject.SpecID);
            // DisplayOrder is sent as Int16 to match the short? property; widening it here would
            // have to be matched in the procedure.
            db.AddInParameter(dbCommand, "displayOrder", DbType.Int16, domainObject.DisplayOrder);
            db.AddInParameter(dbCommand, "occurance", DbType.Int32, domainObject.Occurance);
            db.AddInParameter(dbCommand, "fieldName", DbType.String, domainObject.FieldName);
            db.AddInParameter(dbCommand, "operator", DbType.String, domainObject.Operator);
            db.AddInParameter(dbCommand, "operand", DbType.String, domainObject.Operand);
            db.AddInParameter(dbCommand, "condition", DbType.String, domainObject.Condition);
            db.AddInParameter(dbCommand, "comment", DbType.String, domainObject.Comment);
            db.AddInParameter(dbCommand, "action", DbType.String, domainObject.Action);
            db.AddInParameter(dbCommand, "actionType", DbType.String, domainObject.ActionType);
            db.AddInParameter(dbCommand, "equation", DbType.String, domainObject.Equation);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            // A null Active is handed to AddInParameter as a null value instead of DBNull.Value as
            // the insert factory does. What reaches the procedure for unset filters depends on the
            // provider's handling of null.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            // Paging and sorting share the parameter list with the filters, so their names must
            // not collide with a rule column name.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of a parameter from a database operation to the name of the corresponding property 
        /// on the business entity.
        /// </summary>
        /// <param name="dbParameter">Name of the database parameter</param>
        /// <returns>Name of the entity property</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case maps a camel-case parameter name to the Pascal-case property on the search
            // identity. A new search parameter needs a case here as well as a line above.
            switch (dbParameter)
            {
                case "specSampleCheckRuleID":
                    return "SpecSampleCheckRuleID";
                case "specID":
                    return "SpecID";
                case "displayOrder":
                    return "DisplayOrder";
                case "occurance":
                    return "Occurance";
                case "fieldName":
                    return "FieldName";
                case "operator":
                    return "Operator";
                case "operand":
                    return "Operand";
                case "condition":
                    return "Condition";
                case "comment":
                    return "Comment";
                case "action":
                    return "Action";
                case "actionType":
                    return "ActionType";
                case "equation":
                    return "Equation";
                case "flags":
                    return "Flags";
                case "active":
                    return "Active";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // Unknown names throw with the shared resource message, and the bad name is passed
                // as the argument's parameter name.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion

        #endregion
    }
}
