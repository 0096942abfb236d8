using System;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to create the command to retrieve a collection of GetBatchObjectsByBatchID 
    /// for a given batchID
    /// </summary>
    internal sealed class GetBatchObjectsByBatchIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Constructs the selection command for the stored procedure named GetBatchObjectsByBatchID
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="batchID">batchID</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, Int64 batchID)
        {
            // The parameter is added as a provider-specific SqlParameter rather than through
            // db.AddInParameter, so this command only works on a SQL Server database.
            DbCommand cmd = db.GetStoredProcCommand("GetBatchObjectsByBatchID");
            // The type is inferred from the Int64 value, giving a bigint parameter named
            // "@batchID".
            cmd.Parameters.Add(new SqlParameter("@batchID", batchID));
            return cmd;
        }


        /// <summary>
        /// Maps DB Parameter names to header properties in the BEO classes.
        /// For example, if you use the procedure param '@batchID', you should return 'BatchId' here
        /// if you wish to take advantage of the default behaviour of the 
        /// DatabaseConstructSelectionCommandStrategy, which will map '@batchId' to BatchId in an 
        /// instance of the target BEO class
        /// </summary>
        /// <param name="dbParameter">The name of the Db Parameter</param>
        /// <returns>The name of the BEO property the parameter relates to</returns>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            String propertyName = String.Empty;

            // The name is matched without the "@" prefix, while the command above adds "@batchID";
            // the match is exact and case-sensitive.
            if (dbParameter == "batchID")
            {
                // The returned name keeps the lower-case "b" of the parameter name.
                propertyName = "batchID";
            }
            else
            {
                throw new ArgumentException(dbParameter);
            }

            return propertyName;
        }

    }

}
