namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Delete factory for a Permission row, keyed by PermissionID.
    /// </summary>
    internal sealed class PermissionDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the DeleteCommand for a Permission.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="permissionID">PermissionID of the Permission entity.</param>
        public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, int permissionID)
        {
            System.Data.Common.DbCommand command = db.GetStoredProcCommand("DeletePermission");

            // Only the key is sent; the delete procedure receives no timestamp or other value to
            // check.
            db.AddInParameter(command, "permissionID", DbType.Int32, permissionID);

            return command;
        }

        /// <summary>
        /// Maps a database object name to a Permission property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter to map.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Returns the name unchanged with a lower-case first letter, so it does not match
                // the entity property's casing.
                case "permissionID":
                    return "permissionID";
                default:
                    throw new ArgumentException(
                                              string.Format(
                                                  CultureInfo.CurrentCulture,
                                                  GenericResources.InvalidParameterName),
                                              dbParameter);
            }
        }
    }
}
