using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This AuditDeleteFactory class is used to represent the Audit Factory for deleting the Audit.
    /// </summary>
    internal sealed class AuditDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region Method to ConstructDeleteCommand
        /// <summary>
        /// This Method to ConstructDeleteCommand of Audit
        ///</summary>
        ///<remarks>
        ///  This method will delete a uniquely identified Audit.
        ///</remarks>
        ///<param name="db">Database object representing the metadatabase.</param>
        ///<param name="auditID"> Unique identifier for an audit.</param>
        ///<returns> Command Object for deleting Audit.</returns>
        public DbCommand ConstructDeleteCommand(Database db, long auditID)
        {
            // The audit ID is the only input to the DeleteAudit procedure.
            DbCommand DeleteAuditDbCommand = db.GetStoredProcCommand("DeleteAudit");
            db.AddInParameter(DeleteAuditDbCommand, "auditID", System.Data.DbType.Int64, auditID);
            return DeleteAuditDbCommand;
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
