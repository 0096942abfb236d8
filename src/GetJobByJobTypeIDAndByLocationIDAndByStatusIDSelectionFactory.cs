using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Construct a SqlCommand object that represents a stored procedure call to GetJobByJobTypeIDAndByLocationIDAndByStatusID.
	/// </summary>
	internal sealed class GetJobByJobTypeIDAndByLocationIDAndByStatusIDSelectionFactory : ISelectionFactory<GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity>, IDbToBusinessEntityNameMapper
	{ 
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity getJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity)
		{
            // create a command which calls the sproc.
            DbCommand command = db.GetStoredProcCommand("GetJobByJobTypeIDAndByLocationIDAndByStatusID");
            db.AddInParameter(command, "jobTypeID", System.Data.DbType.Int32, getJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity.JobTypeID);
            db.AddInParameter(command, "locationID", System.Data.DbType.Int32, getJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity.LocationID);
            db.AddInParameter(command, "statusID", System.Data.DbType.Int32, getJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity.StatusID);
            return command;
        }

        /// <summary>
        /// Maps the name of a parameter in the stored procedure to the corresponding name of a property on an GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity object.
        /// </summary>
        /// <param name="dbParameter">The name of the stored procedure parameter.</param>
        /// <returns>The name of the corresponding property of an GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity object.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
		    // The match is exact and case-sensitive, so a parameter named with a leading '@' or
		    // other casing falls to the default.
		    switch (dbParameter)
		    {
		        case "jobTypeID":
		            // The returned names start with a lower-case letter while the identity's
		            // properties are JobTypeID, LocationID and StatusID, so any lookup that
		            // compares names case-sensitively will not find them.
		            return "jobTypeID";
		        case "locationID":
		            return "locationID";
		        case "statusID":
		            return "statusID";
		        default:
		            // Any parameter outside these three throws, so adding a parameter to the
		            // stored procedure also needs a case here.
		            throw new ArgumentException(dbParameter);
		    }
		}

		#endregion
	}
}
