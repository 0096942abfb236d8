namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// <para>Constructs the MasterConfigMapping database commands for Custom actions. </para>
    /// </summary>
    internal sealed class GetAllFromMasterConfigMappingSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Command Construction

        /// <summary>
        /// <para>Constructs a command for Selecting the given data, 
        /// such that it can be passed to the DbManager for execution. </para>
        /// </summary>
        /// <param name="db"><para>The database instance to use when constructing the command.</para></param>
        /// <param name="nullableIdentity"><para>The NullableIdentity to select.</para></param>
        /// <returns><para>The constructed command.</para></returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so the identity argument is never read and may be
            // null.
            return db.GetStoredProcCommand("GetAllFromMasterConfigMapping");
        }

        #endregion Command Construction

        #region Mapping

        /// <summary>
        /// <para>Mapping function - converts a database parameter name into
        /// a business entity property name.</para>
        /// </summary>
        /// <param name="dbParameter"><para>The name of the database parameter.</para></param>
        /// <returns><para>The name of the BusinessEntity property.</para></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters on the command, every name is unknown and this always throws.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
