namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// <para>Constructs the MasterConfigMapping database commands for Custom actions. </para>
    /// </summary>
    internal sealed class GetMasterConfigMappingBySourceSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region Command Construction

        /// <summary>
        /// <para>Constructs a command for Selecting the given data, 
        /// such that it can be passed to the DbManager for execution. </para>
        /// </summary>
        /// <param name="db"><para>The database instance to use when constructing the command.</para></param>
        /// <param name="Source"><para>The System.String to select.</para></param>
        /// <returns><para>The constructed command.</para></returns>
        public DbCommand ConstructSelectCommand(Database db, string Source)
        {
            // The only filter is the source string; a null value is passed through as it stands.
            DbCommand dbCommand = db.GetStoredProcCommand("GetMasterConfigMappingBySource");
            
            // Unlike the search and delete commands, this parameter name is capitalised, and the
            // mapper below matches it exactly.
            db.AddInParameter(dbCommand, "Source", DbType.String, Source);
            
            return dbCommand;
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
            // Only "Source" is mapped; the match is case-sensitive.
            switch (dbParameter)
            {
                case "Source":
                    return "Source";
            }

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
