using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// --------------------------------------------------------------------------------
    /// <summary>
    /// An internal delete factory constructing a data access object for the purpose of 
    /// deleting BusinessEntity data from the database using the DeleteSamplePrepType procedure
    /// </summary>
    /// --------------------------------------------------------------------------------
    internal sealed class SamplePrepTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Constructs a DbCommand used for deleting data from the database
        /// </summary>
        /// 
        /// <param name="db">An Enterprise Library class encapsulation the database access logic.</param>
        /// 
        /// <param name="samplePrepTypeID">The domain object to construct the command from</param>
        /// 
        /// <returns>An initialized DbCommand that can be used to delete data from the database.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int samplePrepTypeID)
        {
            DbCommand dbCommand;
            // Deletes by id only; nothing here checks that the row exists, so any outcome of a
            // missing id depends on the procedure.
            dbCommand = db.GetStoredProcCommand("DeleteSamplePrepType");
            db.AddInParameter(dbCommand, "samplePrepTypeID", DbType.Int32, samplePrepTypeID);
            return dbCommand;
        }


        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Maps the database parameter used in a given DbCommand to the corresponding business entity property.
        /// </summary>
        /// 
        /// <param name="dbParameter">The name of the database parameter to map.</param>
        /// 
        /// <returns>The name of the business entity property that the input database parameter is mapped to.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Returns the parameter name unchanged, so validation errors from the delete name
                // "samplePrepTypeID".
                case "samplePrepTypeID":
                    return "samplePrepTypeID";
            }
            // Any other name throws ArgumentException instead of producing a validation exception.
            throw new ArgumentException(dbParameter);
        }
    }
}
