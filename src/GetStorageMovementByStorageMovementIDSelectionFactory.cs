/*
 * Builds the command that fetches one storage movement by its identifier and maps that single
 * parameter name back for error reporting.
 * StorageMovementRepository.GetStorageMovementByStorageMovementID pairs it with
 * GetAllFromStorageMovementFactory to read the row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStorageMovementByStorageMovementIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<Int32> Members

        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="storageItemID">The storage movement identifier.</param>
        /// <returns>A command to construct.</returns>
        public DbCommand ConstructSelectCommand(Database db, int storageItemID)
        {
            DbCommand command = db.GetStoredProcCommand("GetStorageMovementByStorageMovementID");
            // The name added here is the one the mapper below recognises; renaming one without the
            // other makes the lookup in HandleSqlException throw ArgumentException.
            db.AddInParameter(command, "storageMovementID", DbType.Int32, storageItemID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case sensitive, and the returned name keeps the lowercase
            // spelling of the parameter.
            switch (dbParameter)
            {
                case "storageMovementID":
                    return "storageMovementID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
