/*
 * Holds the ten criteria for a sample search: sample, job, type, flag, name and location filters,
 * plus paging and sort settings. The constructor stores each argument in a private field that is
 * exposed through a plain get/set property, with no checks, so null strings and null nullable
 * values pass straight through. GetSampleOCMSearchSelectionFactory reads these properties to fill
 * the parameters of the GetSampleOCMSearch stored procedure.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Identifies a set of rows in the database.
	/// </summary>
	internal class GetSampleOCMSearchIdentity
	{
		/// <summary>
		/// Arguments are taken by position. sampleID and jobID are both long?, so swapping them
		/// still compiles without any warning.
		/// </summary>
		public GetSampleOCMSearchIdentity(
		System.Nullable<long> sampleID,
		System.Nullable<long> jobID,
		string collantType,
		System.Nullable<long> flags,
		string jobName,
		string sampleName,
		System.Nullable<int> locationID,
		System.Nullable<int> currentPage,
		System.Nullable<int> pageSize,
		string sortBy
		)
		{
			this.SampleID = sampleID;
			this.JobID = jobID;
			this.CollantType = collantType;
			this.Flags = flags;
			this.JobName = jobName;
			this.SampleName = sampleName;
			this.LocationID = locationID;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

		#region Public Properties

		public System.Nullable<long> SampleID
		{
			get { return _sampleID; }
			set { _sampleID = value; }
		}
		
		public System.Nullable<long> JobID
		{
			get { return _jobID; }
			set { _jobID = value; }
		}
		
		public string CollantType
		{
			get { return _collantType; }
			set { _collantType = value; }
		}
		
		public System.Nullable<long> Flags
		{
			get { return _flags; }
			set { _flags = value; }
		}
		
		public string JobName
		{
			get { return _jobName; }
			set { _jobName = value; }
		}
		
		public string SampleName
		{
			get { return _sampleName; }
			set { _sampleName = value; }
		}
		
		public System.Nullable<int> LocationID
		{
			get { return _locationID; }
			set { _locationID = value; }
		}
		
		/// <summary>
		/// CurrentPage and PageSize are stored as given; zero or negative values are not rejected
		/// here.
		/// </summary>
		public System.Nullable<int> CurrentPage
		{
			get { return _currentPage; }
			set { _currentPage = value; }
		}
		
		public System.Nullable<int> PageSize
		{
			get { return _pageSize; }
			set { _pageSize = value; }
		}
		
		public string SortBy
		{
			get { return _sortBy; }
			set { _sortBy = value; }
		}

		#endregion

		#region Private Members

		private System.Nullable<long> _sampleID;
		private System.Nullable<long> _jobID;
		private string _collantType;
		private System.Nullable<long> _flags;
		private string _jobName;
		private string _sampleName;
		private System.Nullable<int> _locationID;
		private System.Nullable<int> _currentPage;
		private System.Nullable<int> _pageSize;
		private string _sortBy;

		#endregion
	}
}
