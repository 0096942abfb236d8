using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic; 


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implementation selection factory for GetLegacyQCSampleResultByClientID entity.
    /// </summary>
    internal sealed class GetLegacyQCSampleResultByClientIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The database to use.</param>
        /// <param name="clientID">The client ID.</param>
        /// <returns>A select Command.</returns> 
        public DbCommand ConstructSelectCommand(Database db, int clientID)
        {
            // The parameter name must match the mapper case below.
            DbCommand selectCommand = db.GetStoredProcCommand("GetLegacyQCSampleResultByClientID");
            db.AddInParameter(selectCommand, "clientID", DbType.Int32, clientID);
            return selectCommand;
        }
        /// <summary>
        /// Maps the name of the dataase column to the BusinessEntityproperty
        /// </summary>
        /// <param name="dbParameter">The name of the DataBase Column</param>
        /// <returns>Mapped business entity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The mapped name keeps lower-case "clientID", unlike the Pascal-case names in the
            // other mappers.
            switch (dbParameter) 
            {

                case "clientID": 
                   return "clientID";
                default: 
                   // Unlike the other mappers, the name alone is used as the exception message,
                   // without the resource text.
                   throw new ArgumentException(dbParameter);
            }
        }
    }
}
