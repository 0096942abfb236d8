/*
 * Carries the search criteria and the paging options for the secondary storage item search from
 * the repository to the search selection factory. That factory copies each property into a
 * procedure parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetStorageSecondaryItemSearchIdentity
	{
		/// <summary>
		/// Arguments come in the same order the repository's search method receives them. Each is
		/// stored as given, nulls included, with no checking.
		/// </summary>
		public GetStorageSecondaryItemSearchIdentity( long? storageSecondaryItemID, string storageSecondaryItemName, long? jobID, long? sampleID, int? materialTypeID, long? orginalStorageItemID, long? currentStorageItemID, int? storageItemSeqNo, int? currentPage, int? pageSize, string sortBy  )
		{
            				this.StorageSecondaryItemID = storageSecondaryItemID;
			this.StorageSecondaryItemName = storageSecondaryItemName;
			this.JobID = jobID;
			this.SampleID = sampleID;
			this.MaterialTypeID = materialTypeID;
			this.OrginalStorageItemID = orginalStorageItemID;
			this.CurrentStorageItemID = currentStorageItemID;
			this.StorageItemSeqNo = storageItemSeqNo;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
  		}

 		public long? StorageSecondaryItemID { get; set;  }
		public string StorageSecondaryItemName { get; set;  }
		public long? JobID { get; set;  }
		public long? SampleID { get; set;  }
		public int? MaterialTypeID { get; set;  }
		public long? OrginalStorageItemID { get; set;  }
		public long? CurrentStorageItemID { get; set;  }
		public int? StorageItemSeqNo { get; set;  }
		/// <summary>
		/// CurrentPage, PageSize and SortBy control paging and ordering rather than filtering.
		/// There is no criterion for Flags.
		/// </summary>
		public int? CurrentPage { get; set;  }
		public int? PageSize { get; set;  }
		public string SortBy { get; set;  }
	}
}
