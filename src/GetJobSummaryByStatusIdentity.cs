/*
 * Carries the four filter values for the job-summary-by-status query: a required status number, an
 * optional client and location, and a priority string. Values given to the constructor can be
 * changed later through the properties, and GetJobSummaryByStatusSelectionFactory reads them into
 * the command.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetJobSummaryByStatusIdentity
	{
		// ReSharper disable InconsistentNaming
		private int statusIDField;

		private int? clientIDField;

		private string priorityIDField;

		private int? locationIDField;

		#region Constructor
		public GetJobSummaryByStatusIdentity(
			int statusID
			, int? clientID
			, string priorityID
			, int? locationID
				)
		{

			this.statusIDField = statusID;
			this.clientIDField = clientID;
			this.priorityIDField = priorityID;
			this.locationIDField = locationID;
		}
		#endregion
		public int StatusID
		{
			get { return statusIDField; }
			set { statusIDField = value; }
		}

		public int? ClientID
		{
			get { return clientIDField; }
			set { clientIDField = value; }
		}

		public string Priority
		{
			get { return priorityIDField; }
			set { priorityIDField = value; }
		}

		public int? LocationID
		{
			get { return locationIDField; }
			set { locationIDField = value; }
		}
	}
}
