/*
 * Carries the item search's filter, paging and sort values as one object.
 * ItemRepository.GetItemSearch can then pass a single argument to Find, and
 * GetItemSearchSelectionFactory turns each property into a stored procedure parameter of the same
 * name in camelCase.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetItemSearchIdentity
    {
        /// <summary>
        /// Copies each argument unchanged into the property of the same name, with no validation or
        /// defaulting, so null strings and unset nullable values stay null. The argument order must
        /// match the call in ItemRepository.GetItemSearch. Several neighbouring parameters share a
        /// type, so swapping two of them would still compile.
        /// </summary>
        public GetItemSearchIdentity(string itemCode, string description, bool? active, string type, string subType, string manufacturer, decimal? defaultCost, int? defaultCurrencyID, int? defaultQuantity, int? defaultVendorID, string defaultStorageLocation, int? defaultUnitID, int? thresholdMinQty, int? thresholdMaxQty, string barcode, bool? enableInventory, int? locationID, short? divisionID, string belongsTo, string recordID, int? flags, int? defaultStorageItemID, int? currentPage, int? pageSize, string sortBy)
        {
			ItemCode = itemCode;
			Description = description;
			Active = active;
			Type = type;
			SubType = subType;
			Manufacturer = manufacturer;
			DefaultCost = defaultCost;
			DefaultCurrencyID = defaultCurrencyID;
			DefaultQuantity = defaultQuantity;
			DefaultVendorID = defaultVendorID;
			DefaultStorageLocation = defaultStorageLocation;
			DefaultUnitID = defaultUnitID;
			ThresholdMinQty = thresholdMinQty;
			ThresholdMaxQty = thresholdMaxQty;
			Barcode = barcode;
			EnableInventory = enableInventory;
			LocationID = locationID;
			DivisionID = divisionID;
			BelongsTo = belongsTo;
			RecordID = recordID;
			Flags = flags;
			DefaultStorageItemID = defaultStorageItemID;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
        }

		#region Properties

		public string ItemCode
		{ get; set; }
		public string Description
		{ get; set; }
		public bool? Active
		{ get; set; }
		public string Type
		{ get; set; }
		public string SubType
		{ get; set; }
		public string Manufacturer
		{ get; set; }
		/// <summary>
		/// DefaultCost is the only decimal criterion and is sent as a Decimal parameter.
		/// </summary>
		public decimal? DefaultCost
		{ get; set; }
		public int? DefaultCurrencyID
		{ get; set; }
		public int? DefaultQuantity
		{ get; set; }
		public int? DefaultVendorID
		{ get; set; }
		public string DefaultStorageLocation
		{ get; set; }
		public int? DefaultUnitID
		{ get; set; }
		public int? ThresholdMinQty
		{ get; set; }
		public int? ThresholdMaxQty
		{ get; set; }
		public string Barcode
		{ get; set; }
		public bool? EnableInventory
		{ get; set; }
		public int? LocationID
		{ get; set; }
		public short? DivisionID
		{ get; set; }
		public string BelongsTo
		{ get; set; }
		public string RecordID
		{ get; set; }
		public int? Flags
		{ get; set; }
		public int? DefaultStorageItemID
		{ get; set; }
		/// <summary>
		/// CurrentPage, PageSize and SortBy do not correspond to any Item field. They exist only as
		/// extra inputs to the search procedure.
		/// </summary>
		public int? CurrentPage
		{ get; set; }
		public int? PageSize
		{ get; set; }
		public string SortBy
		{ get; set; }

		#endregion Properties
        }
}
