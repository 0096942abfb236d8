using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct selection command for GetResultByJobID StoredProcedure.
    /// </summary>
    /// <remarks>
    /// Entity Code Generation Rules:
    /// - Operation Name should decide the command text
    /// - If any optional parameters are present, construct different selects based on the presence of these params.
    /// - Name of the database parameters should match the name of the stored procedure parameters.  No exception.
    /// </remarks>
    internal sealed class GetResultByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        ///   <para>The <see cref="ConstructSelectCommand" /> method creates a new DbCommand instance 
        ///   which can be used to select the data with respect to GetResultByJobID.</para>
		/// </summary>
        /// <param name="db">Database object that can create DbCommand objects.</param>
        /// <param name="jobID">Job ID used as filter criteria.</param>
        /// <returns>A DbCommand that can be used to SELECT data with respect to GetResultByJobID.</returns>
        public DbCommand ConstructSelectCommand(Database db,long jobID)
        {
            // The parameter is bound as Int64, so the procedure's jobID must be bigint to avoid
            // conversion.
            DbCommand dbCommand = db.GetStoredProcCommand("GetResultByJobID");
            
            // Set value for each input parameter as per the respective data types from a domain object instance.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobID);
            
            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The <see cref="MapDbParameterToBusinessEntityProperty" /> method gets the corresponding Business Entity property(s) with respect
        /// to the database parameter.
        /// </summary>
        /// <param name="dbParameter">string parameter.</param>
        /// <returns>string result.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The switch is case-sensitive; only "jobID" maps, anything else throws
                // ArgumentException.
                case "jobID":
                    return "JobID";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
