namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// A factory to delete a Standard entity given an identity instance.
    /// </summary>
    internal sealed class StandardDeleteFactory : IDeleteFactory<StandardDeleteIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the StandardDeleteFactory class.
        /// </summary>
        public StandardDeleteFactory()
        {
        }

        #endregion

        #region IDeleteFactory<StandardDeleteIdentity> Members

        /// <summary>
        /// Create a suitable <see cref="DbCommand"/> for the identity for the Standard entity.
        /// </summary>
        /// <param name="db">The database implementation.</param>
        /// <param name="domainObject">StandardDeleteIdentity instance.</param>
        /// <returns>The SQL to call to delete the Standard.</returns>
        public DbCommand ConstructDeleteCommand(Database db, StandardDeleteIdentity domainObject)
        {
            // Both the identifier and LocationID are sent, so the procedure can use the location
            // together with the identifier when it deletes.
            DbCommand command = null;
            command = db.GetStoredProcCommand("DeleteStandard");
            db.AddInParameter(command, "standardID",DbType.Int32, domainObject.StandardID);
            db.AddInParameter(command, "locationID",DbType.Int32, domainObject.LocationID);
            return command;
        }
         /// <summary>
        /// Maps column names back to entity names.
        /// </summary>
        /// <param name="dbParameter">Name of the column/parameter.</param>
        /// <returns>Entity name of the column/parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the two parameters added above are mapped; any other name throws
            // ArgumentException.
            switch(dbParameter)
            {
            case "standardID":
                return "standardID";
            case "locationID":
                return "LocationID";
            default:
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion		
    }
}
