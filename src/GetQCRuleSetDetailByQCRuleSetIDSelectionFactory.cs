using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Constructs SelectCommand objects with pre-hydrated parameters
	/// with information provided in a QCRuleSetID (int)
	/// </summary>
	internal sealed class GetQCRuleSetDetailByQCRuleSetIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// Creates a <see cref="DbCommand"/> object configured to query a QCRuleSetDetail
        /// </summary>
        /// <param name="db">The <see cref="Database"/> object the command will be executed on</param>
        /// <param name="qcRuleSetID">The QCRuleSet ID to search by</param>
        /// <returns>A configured <see cref="DbCommand"/></returns>
        public DbCommand ConstructSelectCommand(Database db, int qcRuleSetID)
        {
      
            // The parameter name "qCRuleSetID" must match the stored procedure and the mapper
            // below.
            DbCommand cmd = db.GetStoredProcCommand("GetQCRuleSetDetailByQCRuleSetID");
            db.AddInParameter(cmd, "qCRuleSetID", System.Data.DbType.Int32 , qcRuleSetID);
            return cmd;
        }

        /// <summary>
        /// Gets the Business Entity Name for the provided database field name
        /// </summary>
        /// <param name="dbParameter">The name of the database field</param>
        /// <returns>The correct business entity field name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case-sensitive, so only "qCRuleSetID" spelled exactly this way maps.
            switch(dbParameter)
            {
                case "qCRuleSetID":
                    return "QCRuleSetID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
	}
}
