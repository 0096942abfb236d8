using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// --------------------------------------------------------------------------------
    /// <summary>
    /// An internal selection factory constructing a data access object for the purpose of 
    /// selecting BusinessEntity data from the database using the GetAllFromSampleType procedure
    /// </summary>
    /// --------------------------------------------------------------------------------
    internal sealed class GetAllFromSampleTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        
        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Constructs a DbCommand used for selecting data from the database
        /// </summary>
        /// 
        /// <param name="db">An Enterprise Library class encapsulation the database access logic.</param>
        /// 
        /// <param name="nullableIdentity">The domain object to construct the command from</param>
        /// 
        /// <returns>An initialized DbCommand that can be used to select data from the database.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            DbCommand dbCommand;
            // Takes no parameters, so the identity argument is ignored.
            dbCommand = db.GetStoredProcCommand("GetAllFromSampleType");
            return dbCommand;
        }


        /// <summary>
        /// Maps the database parameter used in a given DbCommand to the corresponding business entity property.
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There are no parameters to map, so any name throws ArgumentException instead of
            // producing a validation exception.
            throw new ArgumentException(dbParameter);
        }
    }
}
