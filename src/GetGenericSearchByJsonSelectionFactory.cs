/*
 * Builds the command for the GetGenericSearchByJson stored procedure, binding Item1 of the tuple
 * to queryMode and Item2 to queryData. JsonRepository's generic search methods use it.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Performs SQl operation for Retrieve Generic Search
    /// </summary>
    internal sealed class GetGenericSearchByJsonSelectionFactory : ISelectionFactory<Tuple<String, String>>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, Tuple<String, String> tuple)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetGenericSearchByJson");
            db.AddInParameter(dbCommand, "queryMode", DbType.String, tuple.Item1);
            db.AddInParameter(dbCommand, "queryData", DbType.String, tuple.Item2);
            return dbCommand;
        }

        /// <summary>
        /// This mapper never rejects a name. Unknown names raise no ArgumentException, unlike the
        /// mapper in ExecuteQueryByJsonSelectionFactory.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            return dbParameter; // Return dbParameter as is without any transformation logic
        }
    }
}
