namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// This class is responsible for querying the database for all 
    /// WorkCenterTypes.
    /// </summary>
    internal sealed class GetAllFromWorkCenterTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command. Since this is a simple command, the identity
        /// is not used.
        /// </summary>
        /// <param name="db">The database object.</param>
        /// <param name="nullableIdentity">Not used.</param>
        /// <returns>
        /// The database command to retrieve the data.
        /// </returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no arguments, so the NullableIdentity passed in is ignored.
            return db.GetStoredProcCommand("GetAllFromWorkCenterType");
        }

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameters are sent, so any parameter name reported by a procedure error is
            // unknown and always throws.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
