using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// AuditDetailDeleteFactory
    /// </summary>
    internal sealed class AuditDetailDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
    {	
        #region Auto generated code
        /// <summary>
        /// Constructs database command for deleting AuditDetail
        /// </summary>
        /// <param name="db">Database object to be used for database access</param>
        /// <param name="auditDetailID">AuditDetailID identifier </param>
        /// <returns>Delete command</returns>
        public DbCommand ConstructDeleteCommand(Database db, Int64 auditDetailID)
        {
            // The key is Int64, unlike the Int32 Asset keys.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteAuditDetail");
            db.AddInParameter(dbCommand, "auditDetailID", DbType.Int64, auditDetailID);
            return dbCommand;
        }
        /// <summary>
        /// Maps dabase parameter name to business entity property name.
        /// For example: database parameter named dbParameter is mapped to property named PropertyName     
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Returns the lower-camel name unchanged rather than a PascalCase property name,
            // unlike the other mappers.
            if (dbParameter == "auditDetailID")
                return "auditDetailID";
            // Throws with the raw name as the message, without the resource text the Asset
            // factories use.
            throw new ArgumentException(dbParameter);
        }
        #endregion
    }
}
