/*
 * Carries the search criteria and paging settings for a part search as one object, which the
 * search selection factory reads property by property to fill the stored procedure's parameters.
 * Every value type is nullable, so any criterion can be left empty and still be passed along as
 * null.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetPartSearchIdentity
    {
        /// <summary>
        /// All 24 values are positional, and many neighbours share a type, so swapping two string
        /// or int? arguments compiles and silently searches on the wrong fields.
        /// </summary>
        public GetPartSearchIdentity(int? partID, string partDescription, short? divisionID, string manufacturer, string mFGPartNum, int? vendorID, string vendorPartNum, string partType, decimal? cost, string costUnit, string currency, bool? active, DateTime? expirationDate, string location, int? quantity, string model, string subPartType, string maximumDensity, int? maximumDensityUnit, string maximumViscosity, int? maximumViscosityUnit, int? currentPage, int? pageSize, string sortBy)
        {
            this.PartID = partID;
            this.PartDescription = partDescription;
            this.DivisionID = divisionID;
            this.Manufacturer = manufacturer;
            this.MFGPartNum = mFGPartNum;
            this.VendorID = vendorID;
            this.VendorPartNum = vendorPartNum;
            this.PartType = partType;
            this.Cost = cost;
            this.CostUnit = costUnit;
            this.Currency = currency;
            this.Active = active;
            this.ExpirationDate = expirationDate;
            this.Location = location;
            this.Quantity = quantity;
            this.Model = model;
            this.SubPartType = subPartType;
            this.MaximumDensity = maximumDensity;
            this.MaximumDensityUnit = maximumDensityUnit;
            this.MaximumViscosity = maximumViscosity;
            this.MaximumViscosityUnit = maximumViscosityUnit;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        /// <summary>
        /// The criteria mirror Part's properties but leave out Flags and the created and updated
        /// audit fields, which this search sends no parameter for.
        /// </summary>
        public int? PartID { get; set; }
        public string PartDescription { get; set; }
        /// <summary>
        /// This is a short, matching the Int16 parameter type used for divisionID.
        /// </summary>
        public short? DivisionID { get; set; }
        public string Manufacturer { get; set; }
        public string MFGPartNum { get; set; }
        public int? VendorID { get; set; }
        public string VendorPartNum { get; set; }
        public string PartType { get; set; }
        public decimal? Cost { get; set; }
        public string CostUnit { get; set; }
        public string Currency { get; set; }
        public bool? Active { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string Location { get; set; }
        public int? Quantity { get; set; }
        public string Model { get; set; }
        public string SubPartType { get; set; }
        public string MaximumDensity { get; set; }
        public int? MaximumDensityUnit { get; set; }
        public string MaximumViscosity { get; set; }
        public int? MaximumViscosityUnit { get; set; }
        /// <summary>
        /// The last three properties steer paging and ordering rather than filtering, and the
        /// stored procedure that receives them decides what they mean.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
