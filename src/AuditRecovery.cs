using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This AuditRecovery class is used to represent the Recovery Factory for Recovering a Audit.
    /// </summary>
    internal sealed class AuditRecovery : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region Method to ConstructDeleteCommand
        /// <summary>
        /// This Method to ConstructDeleteCommand of Audit
        ///</summary>
        ///<remarks>
        ///  This method will Recovery a uniquely identified Audit.
        ///</remarks>
        ///<param name="db">Database object representing the metadatabase.</param>
        ///<param name="auditID"> Unique identifier for an audit.</param>
        ///<returns> Command Object for recovering Audit.</returns>
        public DbCommand ConstructDeleteCommand(Database db, long auditID)
        {
            // The recovery command is built through the delete factory contract so that the
            // repository's Remove method can run it. Remove executes RecoverAudit instead of
            // DeleteAudit.
            DbCommand RecoverDeleteAuditDbCommand = db.GetStoredProcCommand("RecoverAudit");
            db.AddInParameter(RecoverDeleteAuditDbCommand, "auditID", System.Data.DbType.Int64, auditID);
            return RecoverDeleteAuditDbCommand;
        }
        #endregion Method to ConstructDeleteCommand

        #region Method to validate and map the externl fields of Audit
        /// <summary> 
        /// This Method to MapDbParameterToBusinessEntityProperty
        /// </summary> 
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // "auditID" is the only name this factory translates. Any other name throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "auditID":
                    return "auditID";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }
        #endregion Method to validate and map the externl fields of Audit
    }
}
