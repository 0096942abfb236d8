/*
 * Builds the command for the ExecuteQueryByJson stored procedure from a pair of strings, and maps
 * its two parameter names to entity property names. JsonRepository.ExecuteQuery uses it.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ExecuteQueryByJsonSelectionFactory : ISelectionFactory<Tuple<String, String>>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, Tuple<String, String> tuple)
        {
            // Item1 binds to queryMode and Item2 to queryData, so callers must keep that order
            // when they build the tuple.
            DbCommand dbCommand = db.GetStoredProcCommand("ExecuteQueryByJson");
            db.AddInParameter(dbCommand, "queryMode", DbType.String, tuple.Item1);
            db.AddInParameter(dbCommand, "queryData", DbType.String, tuple.Item2);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "queryMode":
                    return "QueryMode";
                case "queryData":
                    return "QueryData";
                // Any name other than the two bound above is rejected with an ArgumentException
                // that carries the name.
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
