using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Get the Selection Factory to search with the given Json query
    /// </summary>
    internal sealed class GetJsonSearchSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// The JSON text goes in as one string parameter; its format is interpreted only by the
        /// stored procedure.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, String queryString)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSearchByJson");
            db.AddInParameter(dbCommand, "queryString", DbType.String, queryString);

            return dbCommand;
        }

        /// <summary>
        /// This identity mapping means any name is accepted, unlike the factories that throw on
        /// unknown names.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            return dbParameter; // Return dbParameter as is without any transformation logic
        }
    }
}
