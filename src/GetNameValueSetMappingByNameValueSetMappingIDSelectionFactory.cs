namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Create a sql connection and command to select GetNameValueSetMappingByNameValueSetMappingID
    /// from the database.
    /// </summary>
    internal sealed class GetNameValueSetMappingByNameValueSetMappingIDSelectionFactory : ISelectionFactory<int>
    {
        /// <summary>
        /// Create a GetNameValueSetMappingByNameValueSetMappingIDSelectionFactory object.
        /// </summary>
        public GetNameValueSetMappingByNameValueSetMappingIDSelectionFactory()
        {
        }

        /// <summary>
        /// Performs the actual selection command on the underlying database.
        /// </summary>
        /// <param name="db">The Database instance associated with the command.</param>
        /// <param name="nameValueSetMappingID">A domain object instance of a GetNameValueSetMappingByNameValueSetMappingID instance to retrieve.</param>
        /// <returns>A DbCommand that contains Database selection query.</returns>
        public DbCommand ConstructSelectCommand(Database db, int nameValueSetMappingID)
        {
            DbCommand dbCommand = null;

            // The single id is passed directly as the criteria, without wrapping it in an identity
            // object.
            dbCommand = db.GetStoredProcCommand("GetNameValueSetMappingByNameValueSetMappingID");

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
            // Only the key parameter is known; the name it returns keeps the lower camel case
            // spelling used by the procedure.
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
