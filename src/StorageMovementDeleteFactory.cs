/*
 * Builds the DeleteStorageMovement procedure call for one identifier.
 * StorageMovementRepository.Remove passes it to the base Remove and, if the delete fails with a
 * SqlException, hands it to HandleSqlException as the name mapper.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a Delete command.
    /// </summary>
    internal sealed class StorageMovementDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<Int32> Members

        public DbCommand ConstructDeleteCommand(Database db, int storageMovementID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteStorageMovement");
            // The identifier is a plain int, so no null case arises here.
            db.AddInParameter(command, "storageMovementID", DbType.Int32, storageMovementID);
            return command;
        }
        
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Maps to the same lowercase spelling rather than to a capitalised property name.
                case "storageMovementID":
                    return "storageMovementID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
