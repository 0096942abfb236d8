/*
 * Builds the command that deletes one currency rate conversion row by its integer id. It also
 * turns a procedure parameter name back into the entity property it came from, so the repository
 * can report validation errors against that property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// CurrencyRateConversionDeleteFactory class that will execute the DeleteCurrencyRateConversion Stored Procedure
    /// </summary>

    internal sealed class CurrencyRateConversionDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, int CurrencyRateConversionID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteCurrencyRateConversion");
            db.AddInParameter(dbCommand, "CurrencyRateConversionID", DbType.Int32, CurrencyRateConversionID);
            return dbCommand;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "CurrencyRateConversionID":
                    return "CurrencyRateConversionID";
                default:
                    // Names are matched by exact, case-sensitive comparison, so only
                    // "CurrencyRateConversionID" maps. Any other name throws ArgumentException
                    // carrying that name as ParamName.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
