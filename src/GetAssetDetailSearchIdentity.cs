using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess 
{
	/// <summary>
	/// Carries the search criteria for an asset detail search. Every filter is optional: strings
	/// may be null and value types are nullable, so an unset filter is null rather than 0 or false.
	/// </summary>
	internal class GetAssetDetailSearchIdentity
	{
		/// <summary>
		/// Parameter Constructor GetAssetDetailSearchIdentity
		/// </summary>
		public GetAssetDetailSearchIdentity(int? assetDetailID, int? assetID, string shipEmail, string shipInternetAccess, bool? hasDripSample, string iSOFuelGrade, string superintendent, int? invoicingClientID, string fleetName, string fleetManager, string companyName, string invoiceAddress, string assetName, string assetDescription, int? assetTypeID, short? divisionID, string assetNo, int? assetSubTypeID, int? flags, int? statusID, int? contractID, int? fleetID, int? currentPage, int? pageSize, string sortBy)
		{
			// The constructor copies arguments in the order given; positional callers must keep
			// that order, since many neighbouring arguments share a type.
			AssetDetailID = assetDetailID;
			AssetID = assetID;
			ShipEmail = shipEmail;
			ShipInternetAccess = shipInternetAccess;
			// HasDripSample is a nullable bool so that "not filtered" stays apart from false.
			HasDripSample = hasDripSample;
			ISOFuelGrade = iSOFuelGrade;
			Superintendent = superintendent;
			InvoicingClientID = invoicingClientID;
			FleetName = fleetName;
			FleetManager = fleetManager;
			CompanyName = companyName;
			InvoiceAddress = invoiceAddress;
			AssetName = assetName;
			AssetDescription = assetDescription;
			AssetTypeID = assetTypeID;
			// DivisionID is a short, matching the Int16 read for the same field in the search
			// results.
			DivisionID = divisionID;
			AssetNo = assetNo;
			AssetSubTypeID = assetSubTypeID;
			Flags = flags;
			StatusID = statusID;
			// ContractID and FleetID are filters only; AssetDetail itself has no such properties
			// in the shown readers.
			ContractID = contractID;
			FleetID = fleetID;
			// CurrentPage and PageSize are paging inputs rather than filters; both may be null.
			CurrentPage = currentPage;
			PageSize = pageSize;
			// SortBy is stored as given, with no check on its content.
			SortBy = sortBy;
		}		
		/// <summary>
		/// Property of type int, mapped to the AssetDetailID column.
		/// </summary>
		public int? AssetDetailID{ get; set; }
		/// <summary>
		/// Property of type int, mapped to the AssetID column.
		/// </summary>
		public int? AssetID{ get; set; }
		/// <summary>
		/// Property of type string, mapped to the ShipEmail column.
		/// </summary>
		public string ShipEmail{ get; set; }
		/// <summary>
		/// Property of type string, mapped to the ShipInternetAccess column.
		/// </summary>
		public string ShipInternetAccess{ get; set; }
		/// <summary>
		/// Property of type bool, mapped to the HasDripSample column.
		/// </summary>
		public bool? HasDripSample{ get; set; }
		/// <summary>
		/// Property of type string, mapped to the ISOFuelGrade column.
		/// </summary>
		public string ISOFuelGrade{ get; set; }
		/// <summary>
		/// Property of type string, mapped to the Superintendent column.
		/// </summary>
		public string Superintendent{ get; set; }
		/// <summary>
		/// Property of type int, mapped to the InvoicingClientID column.
		/// </summary>
		public int? InvoicingClientID{ get; set; }
		/// <summary>
		/// Property of type string, mapped to the FleetName column.
		/// </summary>
		public string FleetName{ get; set; }
		/// <summary>
		/// Property of type string, mapped to the FleetManager column.
		/// </summary>
		public string FleetManager{ get; set; }
		/// <summary>
		/// Property of type string, mapped to the CompanyName column.
		/// </summary>
		public string CompanyName{ get; set; }
		/// <summary>
		/// Property of type string, mapped to the InvoiceAddress column.
		/// </summary>
		public string InvoiceAddress{ get; set; }
		/// <summary>
		/// Property of type string, mapped to the AssetName column.
		/// </summary>
		public string AssetName{ get; set; }
		/// <summary>
		/// Property of type string, mapped to the AssetDescription column.
		/// </summary>
		public string AssetDescription{ get; set; }
		/// <summary>
		/// Property of type int, mapped to the AssetTypeID column.
		/// </summary>
		public int? AssetTypeID{ get; set; }
		/// <summary>
		/// Property of type short, mapped to the DivisionID column.
		/// </summary>
		public short? DivisionID{ get; set; }
		/// <summary>
		/// Property of type string, mapped to the AssetNo column.
		/// </summary>
		public string AssetNo{ get; set; }
		/// <summary>
		/// Property of type int, mapped to the AssetSubTypeID column.
		/// </summary>
		public int? AssetSubTypeID{ get; set; }
		/// <summary>
		/// Property of type int, mapped to the Flags column.
		/// </summary>
		public int? Flags{ get; set; }
		/// <summary>
		/// Property of type int, mapped to the StatusID column.
		/// </summary>
		public int? StatusID{ get; set; }
		/// <summary>
		/// Property of type int, mapped to the ContractID column.
		/// </summary>
		public int? ContractID{ get; set; }
		/// <summary>
		/// Property of type int, mapped to the FleetID column.
		/// </summary>
		public int? FleetID{ get; set; }
		/// <summary>
		/// Property of type int, mapped to the CurrentPage column.
		/// </summary>
		public int? CurrentPage{ get; set; }
		/// <summary>
		/// Property of type int, mapped to the PageSize column.
		/// </summary>
		public int? PageSize{ get; set; }
		/// <summary>
		/// Property of type string, mapped to the SortBy column.
		/// </summary>
		public string SortBy{ get; set; }
	}
}
