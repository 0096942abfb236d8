/*
 * Turns the current row of an IDataReader into a new JobQCRule, and the repository uses it for the
 * full list, the by-job read and the search. Each of thirteen columns is found by name and copied
 * only when it is not DBNull, so a null column leaves that property as the JobQCRule constructor
 * set it. The reader must already be on a row. Construct reads that row without advancing, so the
 * caller drives Read and calls Construct once per row.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromJobQCRuleFactory : IDomainObjectFactory<JobQCRule>
	{


        #region IDomainObjectFactory<JobQCRule> Members
        /// <summary>
        /// GetOrdinal is looked up again for every row and throws if the result set has no column
        /// of that name, so every query that uses this factory must return all thirteen columns,
        /// whatever its filter.
        /// </summary>
        public JobQCRule Construct(IDataReader reader)
        {
            var businessEntity = new JobQCRule();
 

            // The typed getters do not convert, so JobQCRuleID and the other ID columns must come
            // back as 32-bit integers or GetInt32 throws InvalidCastException.
            int orginalIntColPosJobQCRuleID = reader.GetOrdinal("JobQCRuleID");
            if (!reader.IsDBNull(orginalIntColPosJobQCRuleID))
            {
                businessEntity.JobQCRuleID = reader.GetInt32(orginalIntColPosJobQCRuleID);
            }
            int orginalIntColPosJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(orginalIntColPosJobID))
            {
                // JobID alone is read as a 64-bit value, so its column must be a 64-bit integer
                // type, matching the Int64 parameters that the command factories send for it.
                businessEntity.JobID = reader.GetInt64(orginalIntColPosJobID);
            }
            int orginalIntColPosQCRuleSetID = reader.GetOrdinal("QCRuleSetID");
            if (!reader.IsDBNull(orginalIntColPosQCRuleSetID))
            {
                businessEntity.QCRuleSetID = reader.GetInt32(orginalIntColPosQCRuleSetID);
            }
            int orginalIntColPosQCRuleSetDetailID = reader.GetOrdinal("QCRuleSetDetailID");
            if (!reader.IsDBNull(orginalIntColPosQCRuleSetDetailID))
            {
                businessEntity.QCRuleSetDetailID = reader.GetInt32(orginalIntColPosQCRuleSetDetailID);
            }
            int orginalIntColPosDepartmentID = reader.GetOrdinal("DepartmentID");
            if (!reader.IsDBNull(orginalIntColPosDepartmentID))
            {
                businessEntity.DepartmentID = reader.GetInt32(orginalIntColPosDepartmentID);
            }
            int orginalIntColPosQCRuleMethodID = reader.GetOrdinal("QCRuleMethodID");
            if (!reader.IsDBNull(orginalIntColPosQCRuleMethodID))
            {
                businessEntity.QCRuleMethodID = reader.GetInt32(orginalIntColPosQCRuleMethodID);
            }
            int orginalStrColPosFlagColour = reader.GetOrdinal("FlagColour");
            if (!reader.IsDBNull(orginalStrColPosFlagColour))
            {
                businessEntity.FlagColour = reader.GetString(orginalStrColPosFlagColour);
            }
            int orginalStrColPosEquationPrefix = reader.GetOrdinal("EquationPrefix");
            if (!reader.IsDBNull(orginalStrColPosEquationPrefix))
            {
                businessEntity.EquationPrefix = reader.GetString(orginalStrColPosEquationPrefix);
            }
            int orginalStrColPosEquation = reader.GetOrdinal("Equation");
            if (!reader.IsDBNull(orginalStrColPosEquation))
            {
                businessEntity.Equation = reader.GetString(orginalStrColPosEquation);
            }
            int orginalStrColPosErrorDescription = reader.GetOrdinal("ErrorDescription");
            if (!reader.IsDBNull(orginalStrColPosErrorDescription))
            {
                businessEntity.ErrorDescription = reader.GetString(orginalStrColPosErrorDescription);
            }
            int orginalStrColPosComments = reader.GetOrdinal("Comments");
            if (!reader.IsDBNull(orginalStrColPosComments))
            {
                businessEntity.Comments = reader.GetString(orginalStrColPosComments);
            }
            int orginalDatetimeColPosCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(orginalDatetimeColPosCreatedOn))
            {
                businessEntity.CreatedOn = reader.GetDateTime(orginalDatetimeColPosCreatedOn);
            }
            int orginalStrColPosCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(orginalStrColPosCreatedBy))
            {
                businessEntity.CreatedBy = reader.GetString(orginalStrColPosCreatedBy);
            }
            // A new entity is returned on each call, and nothing is kept or shared between rows.
            return businessEntity;
        }
        #endregion
    }
}
