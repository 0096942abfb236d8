using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

/// <summary>
/// This is a GENERATED factory class which creates database command object.
/// </summary>

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class to create DB command to get data from 'GetJobByJobID' .
    /// This class is defined as 'internal' since at present DAL is supposed to be accessed
    /// directly by BAL only. If required, we could just change visibility to public.
    /// </summary>
    internal sealed class GetJobByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs data command object with appropriate Query text.
        /// </summary>
        /// <param name="db">Database object of type Microsoft database to create command object</param> 
        /// <returns>Created DB command object of type DbCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            // GetJobByJobID is run as a stored procedure, so its name is the whole command text.
            DbCommand cmd = db.GetStoredProcCommand("GetJobByJobID");

            // The parameter name must match what the procedure declares and what
            // MapDbParameterToBusinessEntityProperty recognises. It is passed as Int64 to match
            // JobID.
            db.AddInParameter(cmd, "jobID" , DbType.Int64, jobID);

            return cmd;
        }

        /// <summary>
        /// Map input name of database parameter to property name in business entity 
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This matches case-sensitively. Only the exact name "jobID" maps. Any other name,
            // including a null, throws ArgumentException carrying that name.
            switch (dbParameter)
            {
			case "jobID":
				return "JobID";
            default:
                throw new ArgumentException(dbParameter);
            }
        }
    }
}
