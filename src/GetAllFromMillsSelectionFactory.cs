namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// A selection factory for retrieving multiple Mills entities.
    /// </summary>
    internal sealed class GetAllFromMillsSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the application stored procedure DbCommand class for select all Mills.
        /// </summary>
        /// <param name="database">An initialized Database object which can be used to create commands.</param>
        /// <param name="nullIdentity">Null marker interface for identifying the tie to a business entity for SelectAll.</param>
        /// <returns>A DbCommand which is used to perform the intended operation.</returns>
        public DbCommand ConstructSelectCommand(Database database, NullableIdentity nullIdentity)
        {
            // GetAllFromMills takes no parameters, and nullIdentity is not used.
            return database.GetStoredProcCommand("GetAllFromMills");
        }

        /// <summary>
        /// Maps the name of a DbParameter to a business entity property.
        /// </summary>
        /// <param name="dbParameter">The name of the DbParameter to map from.</param>
        /// <returns>The name of the BusinessEntity property the DbParameter maps to.</returns>
        /// <exception cref="System.ArgumentException">Thrown when a mapping for the provided DbParameter name cannot be resolved.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters there is nothing to map, so any validation error turns into
            // ArgumentException.
            throw new ArgumentException(dbParameter);
        }
    }
}
