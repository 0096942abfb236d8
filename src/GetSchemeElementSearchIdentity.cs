/*
 * Carries the criteria for a scheme element search as plain nullable values, strings and paging
 * settings. The constructor copies each argument into the property of the same name.
 * GetSchemeElementSearchSelectionFactory later reads those properties to fill the parameters of
 * the search command. No property is checked or defaulted, so a null argument stays null on its
 * property.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to this assembly. Each property has a
    /// public setter, so a caller can, for example, change CurrentPage from 1 to 2 and build a
    /// second command from the same object.
    /// </summary>
    class GetSchemeElementSearchIdentity
    {
        /// <summary>
        /// Arguments bind by position, and the list places many values of the same type side by
        /// side, such as analysisCode, detectionLimit and digestCode, or equationID, reportOrder,
        /// schemeID and unitID. Swapping two of them still compiles, so named arguments at the call
        /// site keep each value on the right property.
        /// </summary>
        public GetSchemeElementSearchIdentity(string schemeName, System.Nullable<bool> active, 
            System.Nullable<int> schemeElementFlags, System.Nullable<int> schemeElementFlagsOperator,
            System.Nullable<int> locationID, System.Nullable<bool> allowNegatives, 
            string analysisCode, string detectionLimit, string digestCode, System.Nullable<int> elementID, 
            string elementName, string elementSymbol, System.Nullable<int> equationID, 
            System.Nullable<int> reportOrder, System.Nullable<int> schemeID, System.Nullable<int> unitID, 
            string resultIncrement, System.Nullable<bool> printWorkSheet, System.Nullable<int> significantFigure, 
            string weightColumn, string multipleLocationIDs, System.Nullable<int> schemeFlags, 
            System.Nullable<int> schemeFlagsOperator, System.Nullable<int> currentPage, System.Nullable<int> pageSize, string sortBy)
        {
            // The assignments run in a different order from the parameter list: printWorkSheet is
            // the eighteenth parameter but is set third here. Order does not matter, because each
            // line sets a distinct property from a distinct argument.
            this.SchemeName = schemeName;
            this.Active = active;
            this.PrintWorkSheet = printWorkSheet;
            this.SchemeElementFlags = schemeElementFlags;
            this.SchemeElementFlagsOperator = schemeElementFlagsOperator;
            this.LocationID = locationID;
            this.SchemeID = schemeID;
            this.ElementID = elementID;
            this.UnitID = unitID;
            this.EquationID = equationID;
            this.ReportOrder = reportOrder;
            this.SignificantFigure = significantFigure;
            this.DigestCode = digestCode;
            this.AnalysisCode = analysisCode;
            this.ElementName = elementName;
            this.ElementSymbol = elementSymbol;
            this.DetectionLimit = detectionLimit;
            this.WeightColumn = weightColumn;
            this.ResultIncrement = resultIncrement;
            this.MultipleLocationIDs = multipleLocationIDs;
            this.AllowNegatives = allowNegatives;
            this.SchemeFlags = schemeFlags;
            this.SchemeFlagsOperator = schemeFlagsOperator;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public string SchemeName { get; set; }

        public System.Nullable<bool> Active { get; set; }

        public System.Nullable<bool> PrintWorkSheet { get; set; }

        public System.Nullable<int> SchemeElementFlags { get; set; }

        public System.Nullable<int> SchemeElementFlagsOperator { get; set; }

        public System.Nullable<int> LocationID { get; set; }

        public System.Nullable<int> SchemeID { get; set; }

        public System.Nullable<int> ElementID { get; set; }

        public System.Nullable<int> UnitID { get; set; }

        public System.Nullable<int> EquationID { get; set; }

        public System.Nullable<int> ReportOrder { get; set; }

        public System.Nullable<int> SignificantFigure { get; set; }

        public string DigestCode { get; set; }

        public string AnalysisCode { get; set; }

        public string ElementName { get; set; }

        public string ElementSymbol { get; set; }

        public string DetectionLimit { get; set; }

        public string WeightColumn { get; set; }

        public string ResultIncrement { get; set; }

        public string MultipleLocationIDs { get; set; }

        public System.Nullable<bool> AllowNegatives { get; set; }

        public System.Nullable<int> SchemeFlags { get; set; }

        public System.Nullable<int> SchemeFlagsOperator { get; set; }

        public System.Nullable<int> CurrentPage { get; set; }

        public System.Nullable<int> PageSize { get; set; }

        public string SortBy { get; set; }
    }
}
