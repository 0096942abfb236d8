/*
 * Turns one row of a historical-data search result into a HistoricalData entity, and holds the
 * criteria for that search. GetHistoricalDataSearchFactory.Construct looks up each column by name
 * in the current reader row. It copies a column into the matching property only when the value
 * isn't database null, so a NULL column leaves that property at its default.
 * GetHistoricalDataSearchIdentity is a plain holder for filter, paging and sort values, which
 * GetHistoricalDataSearchSelectionFactory reads to fill the GetHistoricalDataSearch procedure
 * parameters.
 */
using System;
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Has no fields, so Construct depends only on the reader passed in, and one instance can build
    /// any number of entities.
    /// </summary>
    internal class GetHistoricalDataSearchFactory : IDomainObjectFactory<HistoricalData>
    {
        /// <summary>
        /// Reads the current row only and never advances the reader, so the caller must call Read
        /// before each call. Each column follows the same three steps: resolve the ordinal by name,
        /// check IsDBNull, then call the typed getter. Example: a row with LCL NULL and UCL 5.2
        /// yields an entity whose UCL is 5.2 while LCL keeps the value a new HistoricalData starts
        /// with.
        /// </summary>
        public HistoricalData Construct(IDataReader reader)
        {
            HistoricalData obj = new HistoricalData();
            
            // RCount is looked up like every other column, so it must be present in the result set
            // even though the identity has no such criterion; GetOrdinal throws for a name the
            // reader doesn't have.
            int ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
            {
                obj.RCount = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("HistoricalDataID");
            if (!reader.IsDBNull(ordinal))
            {
                // The typed getters don't widen or narrow, so HistoricalDataID has to arrive as a
                // 64-bit integer column and DivisionID below as a 16-bit one.
                obj.HistoricalDataID = reader.GetInt64(ordinal);
            }
            
            ordinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinal))
            {
                obj.DivisionID = reader.GetInt16(ordinal);
            }
            
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                obj.LocationID = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinal))
            {
                obj.ClientID = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("ProductID");
            if (!reader.IsDBNull(ordinal))
            {
                obj.ProductID = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("ProductSubCategory");
            if (!reader.IsDBNull(ordinal))
            {
                // A NULL string column leaves the property at its default rather than setting an
                // empty string.
                obj.ProductSubCategory = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(ordinal))
            {
                obj.GradeID = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(ordinal))
            {
                obj.SchemeID = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(ordinal))
            {
                obj.ElementName = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("PreformedHeaderID");
            if (!reader.IsDBNull(ordinal))
            {
                obj.PreformedHeaderID = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(ordinal))
            {
                obj.UnitID = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("Calculation");
            if (!reader.IsDBNull(ordinal))
            {
                obj.Calculation = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("PrepWeight");
            if (!reader.IsDBNull(ordinal))
            {
                obj.PrepWeight = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("PilotType");
            if (!reader.IsDBNull(ordinal))
            {
                obj.PilotType = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("PilotFrequency");
            if (!reader.IsDBNull(ordinal))
            {
                obj.PilotFrequency = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("LastPilotDate");
            if (!reader.IsDBNull(ordinal))
            {
                obj.LastPilotDate = reader.GetDateTime(ordinal);
            }
            
            ordinal = reader.GetOrdinal("IsPilotFirstSample");
            if (!reader.IsDBNull(ordinal))
            {
                // Boolean columns go through GetBoolean, so the column must hold a boolean-typed
                // value; NULL again leaves the property untouched.
                obj.IsPilotFirstSample = reader.GetBoolean(ordinal);
            }
            
            ordinal = reader.GetOrdinal("LCL");
            if (!reader.IsDBNull(ordinal))
            {
                // The four limits are copied one by one; nothing here checks how LCL, UCL and
                // their warning values relate, so whatever the procedure returns is kept.
                obj.LCL = reader.GetDecimal(ordinal);
            }
            
            ordinal = reader.GetOrdinal("LCLWarning");
            if (!reader.IsDBNull(ordinal))
            {
                obj.LCLWarning = reader.GetDecimal(ordinal);
            }
            
            ordinal = reader.GetOrdinal("UCL");
            if (!reader.IsDBNull(ordinal))
            {
                obj.UCL = reader.GetDecimal(ordinal);
            }
            
            ordinal = reader.GetOrdinal("UCLWarning");
            if (!reader.IsDBNull(ordinal))
            {
                obj.UCLWarning = reader.GetDecimal(ordinal);
            }
            
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                obj.Active = reader.GetBoolean(ordinal);
            }
            
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                obj.Flags = reader.GetInt32(ordinal);
            }
            
            // The audit columns are read back the same way; they exist on the entity but have no
            // counterpart among the search criteria.
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                obj.CreatedOn = reader.GetDateTime(ordinal);
            }
            
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                obj.CreatedBy = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                obj.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                obj.LastUpdatedBy = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("TotalResult");
            if (!reader.IsDBNull(ordinal))
            {
                obj.TotalResult = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("EvaluatedResult");
            if (!reader.IsDBNull(ordinal))
            {
                obj.EvaluatedResult = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("DepartmentID");
            if (!reader.IsDBNull(ordinal))
            {
                obj.DepartmentID = reader.GetInt32(ordinal);
            }
            
            // STDDEV and MeanValue skip the ordinal and IsDBNull steps and go through the
            // GetDataValue<decimal?> helper by column name; its result is assigned directly, so
            // its handling of NULL decides these two values.
            obj.STDDEV = reader.GetDataValue<decimal?>("STDDEV");
            
            obj.MeanValue = reader.GetDataValue<decimal?>("MeanValue");
            
            // The entity is returned even if every column was NULL; nothing checks that any field
            // was filled.
            return obj;
        }
    }
    /// <summary>
    /// Search criteria for GetHistoricalDataSearchSelectionFactory.ConstructSelectCommand, where
    /// each property becomes one stored-procedure parameter. It has no audit or result fields. It
    /// adds CurrentPage, PageSize and SortBy, plus IsClientSet, NoPrepInstructionsSet,
    /// NoWorkItemSet and NoPilotInformationSet.
    /// </summary>
    internal class GetHistoricalDataSearchIdentity
    {
        /// <summary>
        /// Copies every argument into the property of the same name with no validation or defaults.
        /// Positional callers must follow this parameter order, which differs from the property
        /// order. Flags and departmentID come right after active, then the three Set flags, then
        /// currentPage, pageSize, sortBy, and noPilotInformationSet comes last.
        /// </summary>
        public GetHistoricalDataSearchIdentity(long? historicalDataID, short? divisionID, int? locationID, int? clientID, int? productID, string productSubCategory, int? gradeID, int? schemeID, string elementName, int? preformedHeaderID, int? unitID, string calculation, string prepWeight, string pilotType, string pilotFrequency, DateTime? lastPilotDate, bool? isPilotFirstSample, decimal? lCL, decimal? lCLWarning, decimal? uCL, decimal? uCLWarning, bool? active, int? flags, int? departmentID, bool? isClientSet, bool? noPrepInstructionsSet, bool? noWorkItemSet, int? currentPage, int? pageSize, string sortBy, bool? noPilotInformationSet)
        {
            HistoricalDataID = historicalDataID;
            DivisionID = divisionID;
            LocationID = locationID;
            ClientID = clientID;
            ProductID = productID;
            ProductSubCategory = productSubCategory;
            GradeID = gradeID;
            SchemeID = schemeID;
            ElementName = elementName;
            PreformedHeaderID = preformedHeaderID;
            UnitID = unitID;
            Calculation = calculation;
            PrepWeight = prepWeight;
            PilotType = pilotType;
            PilotFrequency = pilotFrequency;
            LastPilotDate = lastPilotDate;
            IsPilotFirstSample = isPilotFirstSample;
            LCL = lCL;
            LCLWarning = lCLWarning;
            UCL = uCL;
            UCLWarning = uCLWarning;
            Active = active;
            IsClientSet = isClientSet;
            NoPrepInstructionsSet = noPrepInstructionsSet;
            NoWorkItemSet = noWorkItemSet;
            NoPilotInformationSet = noPilotInformationSet;
            Flags = flags;
            DepartmentID = departmentID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        /// <summary>
        /// HistoricalDataID is 64-bit and DivisionID 16-bit, matching the Int64 and Int16 types the
        /// selection factory gives these parameters; setters are public, so criteria can be changed
        /// after construction.
        /// </summary>
        public long? HistoricalDataID { get; set; }
        public short? DivisionID { get; set; }
        public int? LocationID { get; set; }
        public int? ClientID { get; set; }
        public int? ProductID { get; set; }
        public string ProductSubCategory { get; set; }
        public int? GradeID { get; set; }
        public int? SchemeID { get; set; }
        public string ElementName { get; set; }
        public int? PreformedHeaderID { get; set; }
        public int? UnitID { get; set; }
        public string Calculation { get; set; }
        public string PrepWeight { get; set; }
        public string PilotType { get; set; }
        public string PilotFrequency { get; set; }
        public DateTime? LastPilotDate { get; set; }
        public bool? IsPilotFirstSample { get; set; }
        public decimal? LCL { get; set; }
        public decimal? LCLWarning { get; set; }
        public decimal? UCL { get; set; }
        public decimal? UCLWarning { get; set; }
        public bool? Active { get; set; }
        public int? Flags { get; set; }
        public int? DepartmentID { get; set; }
        /// <summary>
        /// No range check happens here; CurrentPage and PageSize reach the selection factory
        /// exactly as set, including zero, negative or null.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        public bool? IsClientSet { get; set; }
        public bool? NoPrepInstructionsSet { get; set; }
        public bool? NoWorkItemSet { get; set; }
        public bool? NoPilotInformationSet { get; set; }
    }
}
