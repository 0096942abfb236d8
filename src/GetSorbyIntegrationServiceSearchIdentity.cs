/*
 * Carries the search criteria and paging options for the integration service search as one object.
 * This lets the repository hand a single argument to the selection factory, which turns each
 * property into a stored-procedure parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;

	
	internal class GetSorbyIntegrationServiceSearchIdentity
	{
		
		/// <summary>
		/// Copies each argument into the property of the same name. The arguments are positional
		/// and several share a type, so swapping two strings or two longs still compiles.
		/// </summary>
		public GetSorbyIntegrationServiceSearchIdentity(long? sorbyIntegrationServiceID, string messageXML, long? sourceSystemID, string destinationSystem, long? jobID, string sourceJobID, string messageType, string action, int? flags, bool? isProcessed, string errorDescription, int? locationID, bool? active, DateTime? receivedOn, string receivedBy, DateTime? processedOn, string processedBy, int? currentPage, int? pageSize, string sortBy)
		{
			SorbyIntegrationServiceID = sorbyIntegrationServiceID;
			MessageXML = messageXML;
			SourceSystemID = sourceSystemID;
			DestinationSystem = destinationSystem;
			JobID = jobID;
			SourceJobID = sourceJobID;
			MessageType = messageType;
			Action = action;
			Flags = flags;
			IsProcessed = isProcessed;
			ErrorDescription = errorDescription;
			LocationID = locationID;
			Active = active;
			ReceivedOn = receivedOn;
			ReceivedBy = receivedBy;
			ProcessedOn = processedOn;
			ProcessedBy = processedBy;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
		
		
		public long? SorbyIntegrationServiceID { get; set; }
		public string MessageXML { get; set; }
		public long? SourceSystemID { get; set; }
		public string DestinationSystem { get; set; }
		public long? JobID { get; set; }
		public string SourceJobID { get; set; }
		public string MessageType { get; set; }
		public string Action { get; set; }
		public int? Flags { get; set; }
		public bool? IsProcessed { get; set; }
		public string ErrorDescription { get; set; }
		public int? LocationID { get; set; }
		public bool? Active { get; set; }
		public DateTime? ReceivedOn { get; set; }
		public string ReceivedBy { get; set; }
		public DateTime? ProcessedOn { get; set; }
		public string ProcessedBy { get; set; }
		/// <summary>
		/// Paging and sort options travel beside the filters and are passed to the procedure as
		/// currentPage, pageSize and sortBy; null is allowed for each.
		/// </summary>
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
	}
}
