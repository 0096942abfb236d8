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
    /// An internal selection factory constructing a data access object for the purpose of 
    /// selecting BusinessEntity data from the database using the GetSamplePrepTypeBySamplePrepTypeID procedure
    /// </summary>
    /// --------------------------------------------------------------------------------
    internal sealed class GetSamplePrepTypeBySamplePrepTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        
        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Constructs a DbCommand used for selecting data from the database
        /// </summary>
        /// 
        /// <param name="db">An Enterprise Library class encapsulation the database access logic.</param>
        /// 
        /// <param name="samplePrepTypeID">The domain object to construct the command from</param>
        /// 
        /// <returns>An initialized DbCommand that can be used to select data from the database.</returns>
        public DbCommand ConstructSelectCommand(Database db, int samplePrepTypeID)
        {
            DbCommand dbCommand;
            // Parameter names here are also what the database quotes back in validation messages,
            // so they have to stay in step with the mapper below.
            dbCommand = db.GetStoredProcCommand("GetSamplePrepTypeBySamplePrepTypeID");
            db.AddInParameter(dbCommand, "samplePrepTypeID", DbType.Int32, samplePrepTypeID);
            return dbCommand;
        }

        /// <summary>
        /// Maps the database parameter used in a given DbCommand to the corresponding business entity property.
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The parameter name comes back unchanged, in lower camel case, unlike the insert and
            // update mappers, which return property names.
            switch (dbParameter)
            {
                case "samplePrepTypeID":
                    return "samplePrepTypeID";
            }
            // An unknown name throws ArgumentException and takes the place of the validation
            // exception the caller expected.
            throw new ArgumentException(dbParameter);
        }
    }
}
