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
    /// This class has the definition of the <see cref="GetTransactionLogEventByTransactionLogEventIDSelectionFactory"/> type.
    /// </summary>
    internal sealed class GetTransactionLogEventByTransactionLogEventIDSelectionFactory :
        ISelectionFactory<long>,
        IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Creates an instance of <see cref="GetTransactionLogEventByTransactionLogEventIDSelectionFactory"/> .
        /// </summary>
        public GetTransactionLogEventByTransactionLogEventIDSelectionFactory()
        {
        }

        /// <summary>
        /// Constructs the <see cref="DbCommand"/>.
        /// </summary>
        /// <param name="db">Database object.</param>
        /// <param name="TransactionLogEventID">Long Unique identity.</param>

        public DbCommand ConstructSelectCommand(
             Database db,
             long TransactionLogEventID)
        {
            // The ID is long and bound as Int64, so it must match a bigint procedure parameter.
            DbCommand dbCommand = db.GetStoredProcCommand("GetTransactionLogEventByTransactionLogEventID");
            
            	// This parameter name is in PascalCase, unlike the camelCase names used in the
            	// search procedures; it must match the procedure's declared name.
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
            // Only the ID parameter can be mapped; any other reported name throws.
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
