using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{    
	/// <summary>
	/// Class that defines the values by which the jobs returned by GetJobByJobTypeIDAndByLocationIDAndByStatusID are selected.
	/// </summary>	
	internal class GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity
	{	
	    /// <summary>
	    /// The three values are stored only; nothing in this class checks that they are positive or
	    /// refer to existing rows.
	    /// </summary>
	    private int jobTypeIDField;

	    private int locationIDField;

	    private int statusIDField;

        /// <summary>
        /// The Identity constructor.
        /// </summary>
        public GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity(int jobTypeIDField, int locationIDField, int statusIDField)
		{
			// Values are copied in as given, including zero or negative IDs.
			this.jobTypeIDField = jobTypeIDField;
			this.locationIDField = locationIDField;
			this.statusIDField = statusIDField;
		}

	    /// <summary>
	    /// Property to get and set the JobTypeID used by the GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity.
	    /// </summary>
	    public int JobTypeID
	    {
	        // The setters let the key be changed after construction, so a shared instance can
	        // alter what a later query selects.
	        set { jobTypeIDField = value; }
	        get { return jobTypeIDField; }
	    }

	    /// <summary>
	    /// Property to get and set the LocationID used by the GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity.
	    /// </summary>
	    public int LocationID
	    {
	        set { locationIDField = value; }
	        get { return locationIDField; }
	    }

	    /// <summary>
	    /// Property to get and set the StatusID used by the GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity.
	    /// </summary>
	    public int StatusID
	    {
	        set { statusIDField = value; }
	        get { return statusIDField; }
	    }

    }
}
