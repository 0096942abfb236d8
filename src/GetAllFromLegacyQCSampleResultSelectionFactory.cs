using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic; 


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implementation selection factory for GetAllFromLegacyQCSampleResult entity.
    /// </summary>
    internal sealed class GetAllFromLegacyQCSampleResultSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The database to use.</param>
        /// <param name="nullableIdentity">An empty identity.</param>
        /// <returns>A select Command.</returns> 
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The command has no parameters, so the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromLegacyQCSampleResult");
        }
        /// <summary>
        /// Maps the name of the dataase column to the BusinessEntityproperty
        /// </summary>
        /// <param name="dbParameter">The name of the DataBase Column</param>
        /// <returns>Mapped business entity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameters exist, so any mapping request throws, with the name as the exception
            // message.
            throw new ArgumentException(dbParameter);   
        }
    }
}
