/*
 * Builds a stored-procedure command that passes one string of sample IDs, and maps that
 * parameter's name to an entity property name, rejecting any other name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class GetManySamplesBySampleIdsSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string idObject)
        {
            DbCommand dbCommand0 = db.GetStoredProcCommand("GetManySamplesBySampleIDs");
            // The IDs travel as a single string. Splitting them is left to the procedure, since
            // nothing is parsed here.
            db.AddInParameter(dbCommand0, "sampleIDs", DbType.String, idObject);
            return dbCommand0;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                // The lowercase parameter "sampleIDs" maps to "SampleIDs". Because the match is
                // exact, passing "SampleIDs" itself throws.
                case "sampleIDs": return "SampleIDs";
            }

            throw new ArgumentException(dbParameter);
        }
    }
}
