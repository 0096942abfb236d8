using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DataAccessGeneric = BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Dynamic identity used for a dynamic selection of Entity Factory .
	/// </summary>
	internal class GetSQCGroupSearchIdentity
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GetSQCGroupSearchIdentity"/> class.
		/// </summary>
		public GetSQCGroupSearchIdentity(Nullable<long> sQCGroupID, string groupName, Nullable<int> groupTypeID, string belongsTo, string recordID, Nullable<int> sequence, Nullable<int> locationID, Nullable<short> divisionID, Nullable<bool> active, Nullable<int> flags, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
		{
			// Values are stored as given with no checks. A null filter or paging value stays null
			// for the selection factory to handle.
			this.SQCGroupID = sQCGroupID;
			this.GroupName = groupName;
			this.GroupTypeID = groupTypeID;
			this.BelongsTo = belongsTo;
			this.RecordID = recordID;
			this.Sequence = sequence;
			this.LocationID = locationID;
			this.DivisionID = divisionID;
			this.Active = active;
			this.Flags = flags;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

		/// <summary>
		/// Gets or sets the _SQCGroupID.
		/// </summary>
		/// <value>The SQCGroupID.</value>
		public Nullable<long> SQCGroupID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the _GroupName.
		/// </summary>
		/// <value>The GroupName.</value>
		public String GroupName
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the _GroupTypeID.
		/// </summary>
		/// <value>The GroupTypeID.</value>
		public Nullable<int> GroupTypeID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the _BelongsTo.
		/// </summary>
		/// <value>The BelongsTo.</value>
		public String BelongsTo
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the _RecordID.
		/// </summary>
		/// <value>The RecordID.</value>
		public String RecordID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the _Sequence.
		/// </summary>
		/// <value>The Sequence.</value>
		public Nullable<int> Sequence
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the _LocationID.
		/// </summary>
		/// <value>The LocationID.</value>
		public Nullable<int> LocationID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the _DivisionID.
		/// </summary>
		/// <value>The DivisionID.</value>
		public Nullable<short> DivisionID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the _Active.
		/// </summary>
		/// <value>The Active.</value>
		public Nullable<bool> Active
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the _Flags.
		/// </summary>
		/// <value>The Flags.</value>
		public Nullable<int> Flags
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the _CurrentPage.
		/// </summary>
		/// <value>The CurrentPage.</value>
		public Nullable<int> CurrentPage
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the _PageSize.
		/// </summary>
		/// <value>The PageSize.</value>
		public Nullable<int> PageSize
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the _SortBy.
		/// </summary>
		/// <value>The SortBy.</value>
		public String SortBy
		{
			get;
			set;
		}
	}
}
