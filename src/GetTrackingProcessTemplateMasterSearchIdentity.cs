/*
 * Bundles the eight search arguments into one object so that a selection factory taking a single
 * argument can turn them into stored procedure parameters.
 */
using System;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <remarks>
	/// Generated on 1/27/2021 3:40:04 PM
	/// </remarks>
	internal class GetTrackingProcessTemplateMasterSearchIdentity
	{
		/// <summary>
		/// Stores each argument as given with no checks, so null numbers, booleans and strings stay
		/// null.
		/// </summary>
		public GetTrackingProcessTemplateMasterSearchIdentity
			(
			Nullable<Int32> trackingProcessTemplateID, 
			String trackingProcessTemplateName, 
			String description, 
			Nullable<Int32> locationID, 
			Nullable<Boolean> active, 
			Nullable<Int32> currentPage, 
			Nullable<Int32> pageSize, 
			String sortBy
			)
		{
			TrackingProcessTemplateID = trackingProcessTemplateID; 
			TrackingProcessTemplateName = trackingProcessTemplateName; 
			Description = description; 
			LocationID = locationID; 
			Active = active; 
			CurrentPage = currentPage; 
			PageSize = pageSize; 
			SortBy = sortBy; 
		}

		public Nullable<Int32> TrackingProcessTemplateID
		{
			get;
			set;
		}

		public String TrackingProcessTemplateName
		{
			get;
			set;
		}

		public String Description
		{
			get;
			set;
		}

		public Nullable<Int32> LocationID
		{
			get;
			set;
		}

		public Nullable<Boolean> Active
		{
			get;
			set;
		}

		/// <summary>
		/// Paging values are not range-checked here, so zero or negative numbers reach the
		/// procedure unchanged.
		/// </summary>
		public Nullable<Int32> CurrentPage
		{
			get;
			set;
		}

		public Nullable<Int32> PageSize
		{
			get;
			set;
		}

		public String SortBy
		{
			get;
			set;
		}
	}
} // End Namespace
