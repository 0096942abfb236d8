/*
 * Builds the DeleteTransactionLog stored-procedure call for one key and maps its single parameter
 * name back to the TransactionLogID property. TransactionLogRepository.Remove uses it, and passes
 * the same factory to HandleSqlException when the call raises a SqlException.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class TransactionLogDeleteFactory : IDeleteFactory<long>
    {
        public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, long TransactionLogID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteTransactionLog");
            db.AddInParameter(command, "TransactionLogID", DbType.Int64, TransactionLogID);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "TransactionLogID")
            {
                return "TransactionLogID";
            }
            else
            {
                // Only the exact, case-sensitive name "TransactionLogID" maps; any other name
                // throws ArgumentException carrying that name.
                throw new System.ArgumentException(String.Format(CultureInfo.CurrentCulture,
                                                                GenericResources.InvalidParameterName),
                                                   dbParameter);
            }
        }
    }
}
