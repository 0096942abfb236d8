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
    /// An factory constructing a data access object containing all the parameters used
    /// when calling GetSamplePrepTypeByLocationID
    /// </summary>
    /// --------------------------------------------------------------------------------
    internal sealed class GetSamplePrepTypeByLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Constructs a DbCommand used for selecting data from the database
        /// </summary>
        /// 
        /// <param name="db">An Enterprise Library class encapsulation the database access logic.</param>
        /// 
        /// <param name="locationID">The domain object to construct the command from</param>
        /// 
        /// <returns>An initialized DbCommand that can be used to select data from the database.</returns>
        public DbCommand ConstructSelectCommand(Database db, int locationID)
        {
            DbCommand dbCommand;
            // The parameter name has to match the procedure's own parameter name, because
            // Enterprise Library passes it on as written.
            dbCommand = db.GetStoredProcCommand("GetSamplePrepTypeByLocationID");
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, locationID);
            return dbCommand;
        }

        /// <summary>
        /// Maps the database parameter used in a given DbCommand to the corresponding business entity property.
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The returned name is the parameter name itself, not a property name, so validation
            // errors from this procedure name "locationID".
            switch (dbParameter)
            {
                case "locationID":
                    return "locationID";
            }
            // Any name other than "locationID" throws ArgumentException, which stops
            // HandleSqlException from raising its validation exception.
            throw new ArgumentException(dbParameter);
        }
    }
}
