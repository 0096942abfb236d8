/*
 * Builds a stored-procedure command carrying one string of JSON sample IDs, and maps that single
 * parameter name back to a property name, rejecting all others.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class GetManySamplesByJsonSampleIdsSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string idObject)
        {
            DbCommand dbCommand0 = db.GetStoredProcCommand("GetManySamplesByJsonSampleIDs");
            // The text is passed to the procedure as given. No JSON parsing or validation happens
            // here.
            db.AddInParameter(dbCommand0, "jsonSampleIDs", DbType.String, idObject);
            return dbCommand0;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                // The name maps to itself unchanged, keeping its lowercase first letter.
                case "jsonSampleIDs": return "jsonSampleIDs";
            }

            // Matching is case-sensitive, so "JsonSampleIDs" or any other name falls through and
            // throws.
            throw new ArgumentException(dbParameter);
        }
    }
}
