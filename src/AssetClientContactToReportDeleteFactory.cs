using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct delete command for <see cref="AssetClientContactToReport"/>.
    /// </summary>
    internal sealed class AssetClientContactToReportDeleteFactory
        : IDeleteFactory<int>
        , IDbToBusinessEntityNameMapper
    {
        #region Implementation of IDeleteFactory

        /// <summary>
        /// Construct command to delete item identified by its key.
        /// </summary>
        /// <param name="db">Microsoft Data Access Application Block Database
        /// object</param>
        /// <param name="AssetClientContactToReportID">Identifies object to delete.
        /// </param>
        /// <returns> DbCommand: The construct database command to be executed.
        /// </returns>
        /// <remarks>
        /// A DbCommand is returned so that derived repositories can construct
        /// SQL- ( or ADO- ) specific commands, such as a 
        /// System.Data.SqlClient.SqlCommand,
        /// that can be handled by the a factory derived from 
        /// <see cref="IDomainObjectFactory{T}"/>.
        /// </remarks>
        /// <example>
        /// <code>
        /// private class OrderDeleteFactory
        ///     : IDeleteFactory<int>
        /// {
        ///     public DbCommand ConstructDeleteCommand(Database db, int id)
        ///     {
        ///          DbCommand cmd =
        ///              db.GetSqlStringCommand(
        ///                "DELETE FROM dbo.Order WHERE OrderID = @orderID");
        ///          db.AddInParameter(cmd, "@orderID", DbType.Int32, id);
        ///          return cmd;
        ///     }
        /// }
        /// </code>
        /// </example>
        public DbCommand ConstructDeleteCommand(
            Database db,
            int AssetClientContactToReportID)
        {
            // The delete goes through a stored procedure keyed only on the ID; what happens when
            // that ID does not exist is decided by the procedure.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteAssetClientContactToReport");
            
            // The parameter name here must match the case in the mapper below exactly, including
            // its capital first letter.
            db.AddInParameter(dbCommand, "AssetClientContactToReportID", DbType.Int32, AssetClientContactToReportID);
            
            return dbCommand;
        }

        #endregion Implementation of IDeleteFactory

        #region Implementation of IDbToBusinessEntityNameMapper
        /// <summary>
        /// Map a database parameter to the equivalent business entity property
        /// name.
        /// </summary>
        /// <param name="dbParameter">The database parameter to map.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the key can be reported by a validation error from the delete procedure.
            switch (dbParameter)
            {
                case "AssetClientContactToReportID":
                    return "AssetClientContactToReportID";
                    
                default:
                    throw new ArgumentException(
                        String.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion Implementation of IDbToBusinessEntityNameMapper
    }
}
