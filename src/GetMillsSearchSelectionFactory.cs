namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// A selection factory for retrieving multiple mills entities.
    /// </summary>
    internal sealed class GetMillsSearchSelectionFactory : ISelectionFactory<GetMillsSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the application stored procedure DbCommand class for select all mills.
        /// </summary>
        /// <param name="database">An initialized Database object which can be used to create commands.</param>
        /// <param name="domainObject">The domain Object.</param>
        /// <returns>A DbCommand which is used to perform the intended operation.</returns>
        public DbCommand ConstructSelectCommand(Database database, GetMillsSearchIdentity domainObject)
        {
            // GetMillsSearch is sent only locationID and millsID.
            DbCommand cmd = database.GetStoredProcCommand("GetMillsSearch");
            // The mills search also accepts paging and sort values, but only the location and ID
            // are sent to the procedure.
            database.AddInParameter(cmd, "locationID", System.Data.DbType.Int32,domainObject.LocationID);
            database.AddInParameter(cmd, "millsID", System.Data.DbType.Int32,domainObject.MillsID);

            return cmd;
        }

        /// <summary>
        /// Maps the name of a DbParameter to a business entity property.
        /// </summary>
        /// <param name="dbParameter">The name of the DbParameter to map from.</param>
        /// <returns>The name of the BusinessEntity property the DbParameter maps to.</returns>
        /// <exception cref="System.ArgumentException">Thrown when a mapping for the provided DbParameter name cannot be resolved.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

                // Every name throws, so a state 1 validation error from this search becomes
                // ArgumentException.
                throw new ArgumentException(dbParameter);
            
        }
    }
}
