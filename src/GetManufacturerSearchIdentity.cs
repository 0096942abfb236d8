/*
 * Carries the search criteria and the paging and sort settings as one object, so the generic Find
 * call can pass a single value to GetManufacturerSearchSelectionFactory.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetManufacturerSearchIdentity
	{
		/// <summary>
		/// Copies each argument unchanged into its property; null criteria stay null and the
		/// selection factory sends them to the stored procedure as they are.
		/// </summary>
		public GetManufacturerSearchIdentity(Int32?  manufacturerID, string  manufacturerName, string  manufacturerDescription, string  manufacturerCode, string  manufacturerType, bool?  active, Int32?  locationID, Int16?  divisionID, Int32?  currentPage, Int32?  pageSize, String sortBy)
		{
			this.ManufacturerID = manufacturerID;
			this.ManufacturerName = manufacturerName;
			this.ManufacturerDescription = manufacturerDescription;
			this.ManufacturerCode = manufacturerCode;
			this.ManufacturerType = manufacturerType;
			this.Active = active;
			this.LocationID = locationID;
			this.DivisionID = divisionID;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

		public Int32?  ManufacturerID { get; set; }
		public string  ManufacturerName { get; set; }
		public string  ManufacturerDescription { get; set; }
		public string  ManufacturerCode { get; set; }
		public string  ManufacturerType { get; set; }
		public bool?  Active { get; set; }
		public Int32?  LocationID { get; set; }
		public Int16?  DivisionID { get; set; }
		/// <summary>
		/// CurrentPage and PageSize go straight to the stored procedure, and nothing in this class
		/// checks their range.
		/// </summary>
		public Int32?  CurrentPage { get; set; }
		public Int32?  PageSize { get; set; }
		public String SortBy { get; set; }
	}
}
