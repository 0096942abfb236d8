using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides methods to access all data for the Scheme Entity.
    /// </summary>
    internal sealed class GetAllFromSchemeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Construct a Database Select Command with the required parameters to identify the Entity to be fetched.
        /// </summary>
        /// <param name="db">The Database Object to use as a factory.</param>
        /// <param name="nullableIdentity">NullableIdentity class implementing the Identity Implementation pattern.</param>
        /// <returns>
        /// Constructed Database Command Object with only the required Parameters to fetch a matching Entity based on Entity Identity.
        /// </returns>
        /// <remarks>It is expected that the Select Command will be modified with additional Query Sytnax after
        /// construction by the implementing Method.</remarks>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // No parameters are added, since the procedure returns every scheme and the identity
            // carries nothing.
            return db.GetStoredProcCommand("GetAllFromScheme");
        }

        /// <summary>
        /// Maps db parameter to business entity.
        /// </summary>
        /// <param name="dbParameter">db parameter</param>
        /// <returns>business entity</returns>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // This command has no parameters, so any name passed in is unknown and always
            // rejected.
            throw new ArgumentException(
                                        string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName),
                                        dbParameter);
        }
    }
}
