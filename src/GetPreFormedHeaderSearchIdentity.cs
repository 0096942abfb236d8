/*
 * Carries the criteria for the header search as a plain bag of nullable values. The constructor
 * copies each argument into the property of the same name, and the selection factory later reads
 * every property into a stored procedure parameter. Nothing is validated or defaulted here.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetPreFormedHeaderSearchIdentity
	{
		/// <summary>
		/// Arguments are positional and many neighbours share a type, such as the run of int?
		/// filters and the trailing assetID, fleetID and preFormedHeaderDesc, so swapped arguments
		/// still compile. The description comes last here but sits beside the name among the
		/// properties.
		/// </summary>
		public GetPreFormedHeaderSearchIdentity(bool? active, int? clientID, string clientName, int? clientZigNo, string schemeName, int? locationID, string preFormedHeaderName, int? schemeID, int? standardID, string digestCode, int? flags, int? flagsOperator, int? currentPage, int? pageSize, string sortBy, int? workTypeID, int? coalTypeID, int? siteID, short? divisionID, int? productID, int? gradeID, int? contractID, string type, string multipleLocationIDs, string methodName, string multipleTypes, int? assetID, int? fleetID, string preFormedHeaderDesc)
		{
			Active = active;
			ClientID = clientID;
			ClientName = clientName;
			ClientZigNo = clientZigNo;
			SchemeName = schemeName;
			LocationID = locationID;
			PreFormedHeaderName = preFormedHeaderName;
			SchemeID = schemeID;
			StandardID = standardID;
			DigestCode = digestCode;
			Flags = flags;
			FlagsOperator = flagsOperator;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
			WorkTypeID = workTypeID;
			CoalTypeID = coalTypeID;
			SiteID = siteID;
			DivisionID = divisionID;
			ProductID = productID;
			GradeID = gradeID;
			ContractID = contractID;
			Type = type;
			MultipleLocationIDs = multipleLocationIDs;
			MethodName = methodName;
			MultipleTypes = multipleTypes;
			AssetID = assetID;
			FleetID = fleetID;
			PreFormedHeaderDesc = preFormedHeaderDesc;
		}
		public bool? Active { get; set; }
		public int? ClientID { get; set; }
		public string ClientName { get; set; }
		public int? ClientZigNo { get; set; }
		public string SchemeName { get; set; }
		public int? LocationID { get; set; }
		public string PreFormedHeaderName { get; set; }
		public string PreFormedHeaderDesc { get; set; }
		public int? SchemeID { get; set; }
		/// <summary>
		/// StandardID is sent to the database under the parameter name standardNumber.
		/// </summary>
		public int? StandardID { get; set; }
		public string DigestCode { get; set; }
		public int? Flags { get; set; }
		public int? FlagsOperator { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
		public int? WorkTypeID { get; set; }
		public int? CoalTypeID { get; set; }
		public int? SiteID { get; set; }
		/// <summary>
		/// DivisionID is short?, unlike the other IDs, and goes to the database as Int16.
		/// </summary>
		public short? DivisionID { get; set; }
		public int? ProductID { get; set; }
		public int? GradeID { get; set; }
		public int? ContractID { get; set; }
		public string Type { get; set; }
		public string MultipleLocationIDs { get; set; }
		public string MethodName { get; set; }
		public string MultipleTypes { get; set; }
		public int? AssetID { get; set; }
		public int? FleetID { get; set; }
	}
}
