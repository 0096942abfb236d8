using System;
using System.Diagnostics.CodeAnalysis;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class has the definition of the <see cref="GetAllFromTransactionLogEventSelectionFactory"/> type.
    /// </summary>
    internal sealed class GetAllFromTransactionLogEventSelectionFactory :
        ISelectionFactory<NullableIdentity>,
        IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Creates an instance of <see cref="GetAllFromTransactionLogEventSelectionFactory"/> .
        /// </summary>
        public GetAllFromTransactionLogEventSelectionFactory()
        {
        }

        /// <summary>
        /// Constructs the <see cref="DbCommand"/>.
        /// </summary>
        /// <param name="db">Database object.</param>
        /// <param name="nullableIdentity">Nullable identity.</param>

        public DbCommand ConstructSelectCommand(
             Database db,
             NullableIdentity nullableIdentity)
        {
            // This procedure takes no parameters; the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromTransactionLogEvent");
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
          
                    // No parameter can be named in an error, so every name throws; a validation
                    // error from this procedure would surface as an ArgumentException.
                    throw new ArgumentException(string.Format(
                        CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName,
                        new object[] {}),
                        dbParameter);

        }

    }
}
