/*
 * Carries the filter, paging and sort values for a rule search from the caller to
 * GetControlLimitRuleSearchSelectionFactory, which copies each property into a stored-procedure
 * parameter.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetControlLimitRuleSearchIdentity
    {
        /// <summary>
        /// Copies each argument into the property of the same name, storing nulls as they are and
        /// validating nothing. The parameter operator_ has a trailing underscore because operator
        /// is a C# keyword.
        /// </summary>
        public GetControlLimitRuleSearchIdentity(System.Nullable<System.Int64> controlLimitRuleID, System.Nullable<System.Int64> controlLimitID, System.Nullable<System.Int16> evaluartionOrder, System.Nullable<System.Int32> limitTypeID, System.String operator_, System.Nullable<System.Int32> operand, System.String value1, System.String value2, System.Nullable<System.Boolean> active, System.Nullable<System.Int32> flags, System.Nullable<System.Int32> currentPage, System.Nullable<System.Int32> pageSize, System.String sortBy)
        {
            ControlLimitRuleID = controlLimitRuleID;
            ControlLimitID = controlLimitID;
            EvaluartionOrder = evaluartionOrder;
            LimitTypeID = limitTypeID;
            Operator = operator_;
            Operand = operand;
            Value1 = value1;
            Value2 = value2;
            Active = active;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;

        }
        #region Properties
        public System.Nullable<System.Int64> ControlLimitRuleID { get; set; }
        public System.Nullable<System.Int64> ControlLimitID { get; set; }
        public System.Nullable<System.Int16> EvaluartionOrder { get; set; }
        public System.Nullable<System.Int32> LimitTypeID { get; set; }
        /// <summary>
        /// The string properties are plain references, so null and empty are different values here.
        /// </summary>
        public System.String Operator { get; set; }
        public System.Nullable<System.Int32> Operand { get; set; }
        public System.String Value1 { get; set; }
        public System.String Value2 { get; set; }
        public System.Nullable<System.Boolean> Active { get; set; }
        public System.Nullable<System.Int32> Flags { get; set; }
        /// <summary>
        /// Paging and sort values travel with the filters and are sent to the procedure in the same
        /// way.
        /// </summary>
        public System.Nullable<System.Int32> CurrentPage { get; set; }
        public System.Nullable<System.Int32> PageSize { get; set; }
        public System.String SortBy { get; set; }
        #endregion


    }
}
