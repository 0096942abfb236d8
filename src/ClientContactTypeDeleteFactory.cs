using System;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Handles construction of deletion commands for ClientContactType objects.
    /// </summary>
    internal sealed class ClientContactTypeDeleteFactory : IDeleteFactory<int>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ClientContactTypeDeleteFactory()
            : base()
        {
        }

        ///<summary>
        /// Constructs a command used to delete a ClientContactType from the database.
        /// </summary>
        /// <param name="db">db reference</param>
        /// <param name="ClientContactTypeID">Identifies the ClientContactType to be removed.</param>
        /// <returns>Command object that can be executed to remove an instance.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int ClientContactTypeID)
        {
            // The parameter name here starts with a capital letter. The mapper below matches that
            // casing exactly.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteClientContactType");
            db.AddInParameter(dbCommand, "ClientContactTypeID", System.Data.DbType.Int32, ClientContactTypeID);

            return dbCommand;
        }

        #region IDbNameMapper Members

        /// <summary>
        /// Maps database to business entities.
        /// </summary>
        /// <param name="dbParameter">name of database parameter.</param>
        /// <returns>Name of the property in the ClientContactType business entity.</returns>
        /// <exception cref="ArgumentException">Thrown on invalid parameter name.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Case-sensitive, so "clientContactTypeID" written in lower camel case would not match
            // and would throw.
            if (dbParameter == "ClientContactTypeID")
                return "ClientContactTypeID";
            else
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
