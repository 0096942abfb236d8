using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs SelectCommand objects with pre-hydrated parameters
    /// with information provided in a SqlKeyBase instance
    /// </summary>
    internal sealed class GetQCRuleSetDetailByQCRuleSetDetailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Creates a <see cref="DbCommand"/> object configured to query a QCRuleSetDetail
        /// </summary>
        /// <param name="db">The <see cref="Database"/> object the command will be executed on</param>
        /// <param name="qcRuleSetDetailID">The Qc Rule Set Detail ID to search by</param>
        /// <returns>A configured <see cref="DbCommand"/></returns>
        public DbCommand ConstructSelectCommand(Database db, int qcRuleSetDetailID)
        {
      
            // The single ID is passed as an Int32 named "qcRuleSetDetailID" to match the
            // procedure's parameter.
            DbCommand cmd = db.GetStoredProcCommand("GetQCRuleSetDetailByQCRuleSetDetailID");
            db.AddInParameter(cmd, "qcRuleSetDetailID", System.Data.DbType.Int32, qcRuleSetDetailID);
            return cmd;
        }

        /// <summary>
        /// Gets the Business Entity Name for the provided database field name
        /// </summary>
        /// <param name="dbParameter">The name of the database field</param>
        /// <returns>The correct business entity field name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive: only "qcRuleSetDetailID" exactly is mapped, and
            // the name is returned unchanged.
            switch (dbParameter)
            {
                case "qcRuleSetDetailID":
                    return "qcRuleSetDetailID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
