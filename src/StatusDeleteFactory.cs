using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class defining how a Status object should be Deleted in the repository.
    /// </summary>
    /// <remarks>
    /// This class Defines the Delete behavior and data of a Status object.
    /// </remarks>
    internal sealed class StatusDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        /// <summary>
        /// Implements <see cref="IDeleteFactory{T}.ConstructDeleteCommand"/>.
        /// </summary>
        /// <param name="db">Database that the DbCommand will be associated with.</param>
        /// <param name="statusID">StatusID.</param>
        /// <returns>An instance of DbCommand</returns>
        public DbCommand ConstructDeleteCommand(Database db, int statusID)
        {
            // Deletion is done by id only. The procedure receives the single Int32 "statusID".
            var command = db.GetStoredProcCommand("DeleteStatus");
            // This name must match the name accepted in MapDbParameterToBusinessEntityProperty.
            db.AddInParameter(command, "statusID", DbType.Int32, statusID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Implements <see cref="IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty"/>
        /// </summary>
        /// <param name="dbParameter">The name of the parameter in the database.</param>
        /// <returns>The name of the property in the business entity class.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // "statusID" is the only name a delete error can map. It is returned unchanged.
            if (dbParameter == "statusID")
            {
                return "statusID";
            }
            // An unknown name raises ArgumentException instead of the validation exception.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
