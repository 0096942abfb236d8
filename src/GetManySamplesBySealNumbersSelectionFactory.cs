/*
 * Builds a stored-procedure command that passes one string of seal numbers, and maps that
 * parameter's name to an entity property name, rejecting any other name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class GetManySamplesBySealNumbersSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string idObject)
        {
            DbCommand dbCommand0 = db.GetStoredProcCommand("GetManySamplesBySealNumbers");
            // All seal numbers travel in one string. Separating them is up to the procedure, since
            // this method does no parsing.
            db.AddInParameter(dbCommand0, "sealNumbers", DbType.String, idObject);
            return dbCommand0;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                // "sealNumbers" maps to "SealNumbers". The switch is case-sensitive, so
                // "SealNumbers" as input falls through and throws.
                case "sealNumbers": return "SealNumbers";
            }

            throw new ArgumentException(dbParameter);
        }
    }
}
