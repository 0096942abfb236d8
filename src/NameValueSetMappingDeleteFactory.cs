namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Create a sql connection and command to delete an instance of NameValueSetMapping from database.
    /// </summary>
    internal sealed class NameValueSetMappingDeleteFactory : IDeleteFactory<int>
    {
        /// <summary>
        /// Create a NameValueSetMappingDeleteFactory object.
        /// </summary>
        public NameValueSetMappingDeleteFactory()
        {
        }

        /// <summary>
        /// Create a SqlCommand for deleting an instance of NameValueSetMapping into database.
        /// </summary>
        /// <param name="db">The Database instance associated with the command.</param>
        /// <param name="nameValueSetMappingID">The nameValueSetMappingID.</param>
        /// <returns>SqlCommand for deleting an instance of NameValueSetMapping.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int nameValueSetMappingID)
        {
            // The procedure deletes by mapping id alone; it is not shown here how the result
            // reports a row that does not exist.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteNameValueSetMapping");

            db.AddInParameter(dbCommand, "nameValueSetMappingID", DbType.Int32, nameValueSetMappingID);

            return dbCommand;
        }

        /// <summary>
        /// Maps databse parameter names to BusinessEntity proeprty names
        /// </summary>
        /// <param name="dbParameter">A dbParameter.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The returned name is in lower camel case, not the entity property name
            // "NameValueSetMappingID".
            switch (dbParameter)
            {
                case "nameValueSetMappingID":
                    return "nameValueSetMappingID";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
