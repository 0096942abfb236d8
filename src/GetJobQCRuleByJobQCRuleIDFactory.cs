/*
 * Builds a JobQCRule from the reader's current row for the single-record lookup by JobQCRuleID,
 * which hands this factory to FindOne. It reads the same thirteen columns as
 * GetAllFromJobQCRuleFactory, with the same types and the same skip-on-DBNull rule. A column added
 * to or retyped in the JobQCRule result set therefore needs the same change in both factories.
 * Nothing here moves the reader or keeps state between calls.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The class is sealed and holds no fields, and the repository creates a fresh instance for
    /// each lookup.
    /// </summary>
    internal sealed class GetJobQCRuleByJobQCRuleIDFactory : IDomainObjectFactory<JobQCRule>
	{
		/// <summary>
		/// Create a new JobQCRule object from the current reader record
		/// </summary>
		/// <param name="reader">A reader that is positioned at the desired record</param>
		/// <returns>The new object</returns>
        #region IDomainObjectFactory<JobQCRule> Members
        public JobQCRule Construct(IDataReader reader)
        {
            // The entity starts with its constructor defaults, and every column that comes back as
            // DBNull leaves its property at that default rather than overwriting it.
            JobQCRule businessEntity = new JobQCRule();
 

            // A result set without this column makes GetOrdinal throw before any value is read, so
            // the by-ID procedure must return JobQCRuleID even though the caller already knows it.
            int orginalIntColPosJobQCRuleID = reader.GetOrdinal("JobQCRuleID");
            if (!reader.IsDBNull(orginalIntColPosJobQCRuleID))
            {
                businessEntity.JobQCRuleID = reader.GetInt32(orginalIntColPosJobQCRuleID);
            }
            int orginalIntColPosJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(orginalIntColPosJobID))
            {
                // JobID is the one 64-bit column. GetInt64 needs the value to be stored as a
                // 64-bit integer and throws InvalidCastException for any other type.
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
            // CreatedOn is assigned only for a non-null column, so the property's type lets it
            // stay unset; the insert and update factories test the same property for null.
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
            return businessEntity;
        }
        #endregion
    }
}
