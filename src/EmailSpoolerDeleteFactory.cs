using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;





using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents a delete factory that constructs the Sql necessary to delete a EmailSpooler business entity instance from the database.
    /// </summary>
    internal sealed class EmailSpoolerDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region Class Constructors
        /// <summary>
        /// Initializes a new instance of the EmailSpoolerDeleteFactory class.
        /// </summary>
        public EmailSpoolerDeleteFactory() 
        {        
        }
        #endregion Class Constructors
        
        #region Public Methods

        /// <summary>
        /// Constructs a Sql delete command for the deletion of the specified emailSpooler from the database.
        /// </summary>
        /// <param name="database">The database instance that will be used to construct the DbCommand instance.</param>
        /// <param name="EmailSpooler">This EmailSpooler object to be deleted.</param>
        /// <returns>The DbCommand instance used for deleting the EmailSpooler.</returns>
        public DbCommand ConstructDeleteCommand(Database db, long emailSpoolerID)
        {
            // The record is removed by the DeleteEmailSpooler procedure, identified only by its
            // 64-bit ID.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteEmailSpooler");
            db.AddInParameter(dbCommand, "emailSpoolerID", DbType.Int64, emailSpoolerID);
            return dbCommand;
        }

        /// <summary>
        /// Maps the name of a DbParameter belonging to a DbCommand instance associated with a delete operation to the name of a property in the EmailSpooler instance.
        /// </summary>
        /// <param name="dbParameterName">The name of the DbParameter instance.</param>
        /// <returns>The name of the property that the DbParameter maps to.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only emailSpoolerID can be mapped; a validation error naming any other parameter
            // raises ArgumentException inside HandleSqlException.
            if (dbParameter == "emailSpoolerID")
            {
                // The returned name keeps the lower-case parameter spelling, not a property-style
                // name.
                return "emailSpoolerID";
            }
            throw new ArgumentException(dbParameter);
        }

        #endregion Public Methods
    }
}
