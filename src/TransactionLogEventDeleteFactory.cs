using System;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class has the definition of the <see cref="TransactionLogEventDeleteFactory"/> type.
    /// </summary>
    internal sealed class TransactionLogEventDeleteFactory :
       IDeleteFactory<long>,
       IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Creates an instance of <see cref="TransactionLogEventDeleteFactory"/> .
        /// </summary>
        public TransactionLogEventDeleteFactory()
        {
        }

        /// <summary>
        /// Constructs the <see cref="DbCommand"/>.
        /// </summary>
        /// <param name="db">Database object.</param>
        /// <param name="TransactionLogEventID">Long Unique identifier.</param>

        public DbCommand ConstructDeleteCommand(Database db, long TransactionLogEventID)
        {
            // This deletes one event by its bigint identity.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteTransactionLogEvent");
            
            	// The parameter name must keep the PascalCase form the procedure declares.
            	db.AddInParameter(
            	    dbCommand,
            	    "TransactionLogEventID",
            	    DbType.Int64,
            	    TransactionLogEventID);
            
            return dbCommand;
        }

        /// <summary>
        /// Maps a parameter name in the storage to
        /// a property name in the business entity.
        /// </summary>
        /// <param name="dbParameter">Parameter name in the database.</param>
        /// <returns>
        /// Name of the corresponding property 
        /// in the business entity.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the ID can be named in a validation error raised by this delete.
            switch (dbParameter)
            {
                case "TransactionLogEventID":
                    return "TransactionLogEventID";
                default:
                    throw new ArgumentException(string.Format(
                        CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName,
                        new object[] {}),
                        dbParameter);
            }
        }
    }
}
