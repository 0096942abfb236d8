using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This AuditTypeDeleteFactory class is used to represent the AuditType Factory for deleting the AuditType.
    /// </summary>
    internal sealed class AuditTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Method to ConstructDeleteCommand
        /// <summary>
        /// This Method to ConstructDeleteCommand of AuditType
        ///</summary>
        ///<param name="db">Database object representing the metadatabase.</param>
        ///<param name="auditTypeID"> Unique identifier for an audit type.</param>
        ///<returns> Command Object for deleting AuditType.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int auditTypeID)
        {
            DbCommand DeleteAuditTypeDbCommand = db.GetStoredProcCommand("DeleteAuditType");
            db.AddInParameter(DeleteAuditTypeDbCommand, "auditTypeID", System.Data.DbType.Int32, auditTypeID);
            return DeleteAuditTypeDbCommand;
        }
        #endregion Method to ConstructDeleteCommand

        #region Method to validate and map the externl fields of AuditType
        /// <summary> 
        /// This Method to MapDbParameterToBusinessEntityProperty
        /// </summary> 
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "auditTypeID":
                    return "AuditTypeID";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }
        #endregion Method to validate and map the externl fields of AuditType
    }
}
