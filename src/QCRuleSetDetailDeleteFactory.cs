using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Construct the SqlCommand need to delete a BusinessEntity object from the datasource
	/// (DeleteQCRuleSetDetail Stored Procedure)
	/// </summary>
    internal sealed class QCRuleSetDetailDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Construct a SQL Delete Command.
        /// </summary>
        /// <param name="db">the database object</param>
        /// <param name="qcRuleSetDetailID">The Qc Rule Set Detail ID of the object to be deleted</param>
        /// <returns>DBCommand</returns>
        public DbCommand ConstructDeleteCommand(Database db, int qcRuleSetDetailID)
        {
            // Only the ID is sent; the procedure decides which rows are deleted.
            DbCommand cmd = db.GetStoredProcCommand("DeleteQCRuleSetDetail");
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
            // The match is case-sensitive and expects "qcRuleSetDetailID", the parameter added above.
            if (dbParameter == "qcRuleSetDetailID")
            {
                return "qCRuleSetDetailID";

            }
            else
            {
                throw new ArgumentException(dbParameter);
            }
        }
    }
}
