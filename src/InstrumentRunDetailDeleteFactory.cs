using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory used by the delete method of the InstrumentRunDetail data access
    /// component to map the identity property (int - no object) of a business entity
    /// <see cref="InstrumentRunDetail"/> to the database column used in deletion.
    /// Also includes a mapping
    /// of database parameters to business entity properties, which is
    /// used if an exception occurs, and is is thrown by the provider.
    /// </summary>
    internal sealed class InstrumentRunDetailDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory Members

        /// <summary>
        /// For a given instrumentRunDetailID as an identity, it constructs a Database.DbCommand with the
        /// needed parameters to pass to the server.
        /// </summary>
        /// <param name="db">The MS Enterprise Library
        /// Microsoft.Practices.EnterpriseLibrary.Data.Database
        /// object being used by the provider.</param>
        /// <param name="instrumentRunDetailID">An integer containing the instrumentRunDetailID
        /// of the InstrumentRunDetail to delete.</param>
        /// <returns>DbCommand with parameters for the server.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int instrumentRunDetailID)
        {
            // The identity is a plain int, so no entity is needed to delete; the procedure decides
            // what happens when no row has this ID.
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteInstrumentRunDetail");
            db.AddInParameter(deleteCommand, "instrumentRunDetailID", DbType.Int32, instrumentRunDetailID);
            return deleteCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the parameters in the database to properties of the 
        /// <see cref="InstrumentRunDetail"/> business entity 
        /// for deletion from the database.
        /// </summary>
        /// <param name="dbParameter">Name of the parameter in the database.</param>
        /// <returns>Name of the property in the business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is ordinal and case-sensitive, so any other casing of the name falls
            // through to the exception.
            if (dbParameter == "instrumentRunDetailID")
            {
                // Returns the camel-cased parameter name, consistent with the by-ID selection
                // mapper.
                return "instrumentRunDetailID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
