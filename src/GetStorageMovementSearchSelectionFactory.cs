/*
 * Turns a GetStorageMovementSearchIdentity into a call to the GetStorageMovementSearch procedure
 * and maps its parameter names back to entity property names for validation errors.
 * StorageMovementRepository.GetStorageMovementSearch builds the identity from its arguments,
 * passes it here, and reads the rows with GetAllFromStorageMovementFactory.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs the storage movement search command.
    /// </summary>
    internal sealed class GetStorageMovementSearchSelectionFactory : ISelectionFactory<GetStorageMovementSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetStorageMovementSearchIdentity> Members

        /// <summary>
        /// domainObject is dereferenced without a null check, so a null identity throws
        /// NullReferenceException before any command is built.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetStorageMovementSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetStorageMovementSearch");
            // Nullable criteria are passed as they are, with no HasValue test such as the insert
            // and update factories make, and a criterion left null is still added as a parameter.
            db.AddInParameter(command, "storageMovementID", DbType.Int32, domainObject.StorageMovementID);
            db.AddInParameter(command, "recordID", DbType.Int64, domainObject.RecordID);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Matching is case sensitive: the parameters added above start in lowercase,
                // while "StorageMovementID" and "RecordID" start with a capital.
                case "storageMovementID":
                    return "StorageMovementID";
                case "recordID":
                    return "RecordID";
                // Paging and sorting names map to themselves in lowercase, while the two
                // identifier criteria map to capitalised property names.
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
