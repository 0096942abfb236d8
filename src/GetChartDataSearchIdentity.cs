using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the identity class for the GetChartDataSearch operation.
    /// This class is used to pass search parameters to the data access layer.
    /// </summary>
    class GetChartDataSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetChartDataSearchIdentity" /> class.
        /// </summary>
        /// <param name="chartDataID">Represents the ChartDataID parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="chartSetID">Represents the ChartSetID parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="dataName">Represents the DataName parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="sequence">Represents the Sequence parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="reportedName">Represents the ReportedName parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="elementSymbol">Represents the ElementSymbol parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="digestCode">Represents the DigestCode parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="schemeID">Represents the SchemeID parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="diplayValueFormat">Represents the DiplayValueFormat parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="unitID">Represents the UnitID parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="displayTransformValueFormat">Represents the DisplayTransformValueFormat parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="displayPTValueFormat">Represents the DisplayPTValueFormat parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="displayDeltaValueFormat">Represents the DisplayDeltaValueFormat parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="displayEWMAValueFormat">Represents the DisplayEWMAValueFormat parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="dataInstance">Represents the DataInstance parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="transformExpression">Represents the TransformExpression parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="divisionID">Represents the DivisionID parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="locationID">Represents the LocationID parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="active">Represents the Active parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="flags">Represents the Flags parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="currentPage">Represents the CurrentPage parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="pageSize">Represents the PageSize parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        /// <param name="sortBy">Represents the SortBy parameter that will be passed to GetChartDataSearch
        /// stored procedure.</param>
        public GetChartDataSearchIdentity(System.Int64? chartDataID, System.Int64? chartSetID, System.String dataName, System.Int32? sequence, System.String reportedName, System.String elementSymbol, System.String digestCode, System.Int32? schemeID, System.String diplayValueFormat, System.Int32? unitID, System.String displayTransformValueFormat, System.String displayPTValueFormat, System.String displayDeltaValueFormat, System.String displayEWMAValueFormat, System.Int32? dataInstance, System.String transformExpression, System.Int16? divisionID, System.Int32? locationID, System.Boolean? active, System.Int32? flags, System.Int32? currentPage, System.Int32? pageSize, System.String sortBy)
        {
            // Every argument is stored as given with no checks; a null value is kept as null so
            // that the matching parameter is sent as a database null.
            ChartDataID = chartDataID;
            ChartSetID = chartSetID;
            DataName = dataName;
            Sequence = sequence;
            ReportedName = reportedName;
            ElementSymbol = elementSymbol;
            DigestCode = digestCode;
            SchemeID = schemeID;
            DiplayValueFormat = diplayValueFormat;
            UnitID = unitID;
            DisplayTransformValueFormat = displayTransformValueFormat;
            DisplayPTValueFormat = displayPTValueFormat;
            DisplayDeltaValueFormat = displayDeltaValueFormat;
            DisplayEWMAValueFormat = displayEWMAValueFormat;
            DataInstance = dataInstance;
            TransformExpression = transformExpression;
            DivisionID = divisionID;
            LocationID = locationID;
            Active = active;
            Flags = flags;
            // CurrentPage and PageSize are passed straight through; no range check is made on them
            // here, so zero, negative or null values reach the procedure as they are.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is sent as a plain string parameter, and what the procedure accepts in it is
            // not checked here.
            SortBy = sortBy;
        }

        /// <summary>
        /// Gets or sets the ChartDataID.
        /// </summary>
        public System.Int64? ChartDataID { get; set; }

        /// <summary>
        /// Gets or sets the ChartSetID.
        /// </summary>
        public System.Int64? ChartSetID { get; set; }

        /// <summary>
        /// Gets or sets the DataName.
        /// </summary>
        public System.String DataName { get; set; }

        /// <summary>
        /// Gets or sets the Sequence.
        /// </summary>
        public System.Int32? Sequence { get; set; }

        /// <summary>
        /// Gets or sets the ReportedName.
        /// </summary>
        public System.String ReportedName { get; set; }

        /// <summary>
        /// Gets or sets the ElementSymbol.
        /// </summary>
        public System.String ElementSymbol { get; set; }

        /// <summary>
        /// Gets or sets the DigestCode.
        /// </summary>
        public System.String DigestCode { get; set; }

        /// <summary>
        /// Gets or sets the SchemeID.
        /// </summary>
        public System.Int32? SchemeID { get; set; }

        /// <summary>
        /// Gets or sets the DiplayValueFormat.
        /// </summary>
        public System.String DiplayValueFormat { get; set; }

        /// <summary>
        /// Gets or sets the UnitID.
        /// </summary>
        public System.Int32? UnitID { get; set; }

        /// <summary>
        /// Gets or sets the DisplayTransformValueFormat.
        /// </summary>
        public System.String DisplayTransformValueFormat { get; set; }

        /// <summary>
        /// Gets or sets the DisplayPTValueFormat.
        /// </summary>
        public System.String DisplayPTValueFormat { get; set; }

        /// <summary>
        /// Gets or sets the DisplayDeltaValueFormat.
        /// </summary>
        public System.String DisplayDeltaValueFormat { get; set; }

        /// <summary>
        /// Gets or sets the DisplayEWMAValueFormat.
        /// </summary>
        public System.String DisplayEWMAValueFormat { get; set; }

        /// <summary>
        /// Gets or sets the DataInstance.
        /// </summary>
        public System.Int32? DataInstance { get; set; }

        /// <summary>
        /// Gets or sets the TransformExpression.
        /// </summary>
        public System.String TransformExpression { get; set; }

        /// <summary>
        /// Gets or sets the DivisionID.
        /// </summary>
        public System.Int16? DivisionID { get; set; }

        /// <summary>
        /// Gets or sets the LocationID.
        /// </summary>
        public System.Int32? LocationID { get; set; }

        /// <summary>
        /// Gets or sets the Active.
        /// </summary>
        public System.Boolean? Active { get; set; }

        /// <summary>
        /// Gets or sets the Flags.
        /// </summary>
        public System.Int32? Flags { get; set; }

        /// <summary>
        /// Gets or sets the CurrentPage.
        /// </summary>
        public System.Int32? CurrentPage { get; set; }

        /// <summary>
        /// Gets or sets the PageSize.
        /// </summary>
        public System.Int32? PageSize { get; set; }

        /// <summary>
        /// Gets or sets the SortBy.
        /// </summary>
        public System.String SortBy { get; set; }
    }
}
