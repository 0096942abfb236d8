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
    /// Create a sql connection and command to select GetNameValueSetMappingByBelongsToAndByNameValueSetID
    /// from the database.
    /// </summary>
    internal sealed class GetNameValueSetMappingByBelongsToAndByNameValueSetIDSelectionFactory : ISelectionFactory<GetNameValueSetMappingByBelongsToAndByNameValueSetIDIdentity>
    {
        /// <summary>
        /// Create a GetNameValueSetMappingByBelongsToAndByNameValueSetIDSelectionFactory object.
        /// </summary>
        public GetNameValueSetMappingByBelongsToAndByNameValueSetIDSelectionFactory()
        {
        }

        /// <summary>
        /// Performs the actual selection command on the underlying database.
        /// </summary>
        /// <param name="db">The Database instance associated with the command.</param>
        /// <param name="objNameValueSetMapping">A domain object instance of a GetNameValueSetMappingByBelongsToAndByNameValueSetIDIdentity instance to retrieve.</param>
        /// <returns>A DbCommand that contains Database selection query.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetNameValueSetMappingByBelongsToAndByNameValueSetIDIdentity objNameValueSetMapping)
        {
            DbCommand dbCommand = null;

            dbCommand = db.GetStoredProcCommand("GetNameValueSetMappingByBelongsToAndByNameValueSetID");
            // This parameter is named "BelongsTo" with a capital letter, as the mapper below expects.
            // The value is added without a null check.
            db.AddInParameter(dbCommand, "BelongsTo", DbType.String, objNameValueSetMapping.BelongsTo);

            db.AddInParameter(dbCommand, "nameValueSetID", DbType.Int32, objNameValueSetMapping.NameValueSetID);

            return dbCommand;
        }

        /// <summary>
        /// Maps databse parameter names to BusinessEntity proeprty names
        /// </summary>
        /// <param name="dbParameter">A dbParameter.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The mapped names are returned in lower camel case rather than as the entity property
            // names that the other mappers return. An unknown name throws ArgumentException.
            switch (dbParameter)
            {
                case "BelongsTo":
                    return "belongsTo";
                case "nameValueSetID":
                    return "nameValueSetID";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
