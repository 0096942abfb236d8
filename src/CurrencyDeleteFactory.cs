using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to construct Delete statement for a Currency record.
    /// </summary>
    internal sealed class CurrencyDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Implementation of IDeleteFactory.ConstructDeleteCommand.
        /// </summary>
        /// <param name="db">Database to execute against.</param>
        /// <param name="CurrencyID">CurrencyID with CurrencyID parameter(s)</param>
        /// <returns>DbCommand for the configured command.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int CurrencyID)
        {
            // Rows are deleted by key alone; the command carries no concurrency value.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteCurrency");
            // The mapper below must use this exact parameter name, including its case.
            db.AddInParameter(dbCommand, "CurrencyID", System.Data.DbType.Int32, CurrencyID);
            return dbCommand;
        }

        /// <summary>
        /// Implementation of IDbToBusinessEntityNameMapper.
        /// </summary>
        /// <param name="dbParameter">Database parameter name.</param>
        /// <returns>Property Name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only CurrencyID can be reported back for a delete error.
            switch (dbParameter)
            {
                case "CurrencyID":
                    return "CurrencyID";
                default:
                    throw new ArgumentException(
                        string.Format(
                            System.Globalization.CultureInfo.CurrentCulture,
                            Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
