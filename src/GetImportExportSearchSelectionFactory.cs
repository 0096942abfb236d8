namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// A selection factory for retrieving multiple Import Export.
    /// </summary>
    internal sealed class GetImportExportSearchSelectionFactory : ISelectionFactory<GetImportExportSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the application stored procedure DbCommand class for searching Import Export.
        /// </summary>
        /// <param name="database">An initialized Database object which can be used to create commands.</param>
        /// <param name="searchIdentity">The domain Object.</param>
        /// <returns>A DbCommand which is used to perform the intended operation.</returns>
        public DbCommand ConstructSelectCommand(Database database, GetImportExportSearchIdentity searchIdentity)
        {
            // GetImportExportSearch takes exactly these five parameters; there is no active
            // filter.
            DbCommand cmd = database.GetStoredProcCommand("GetImportExportSearch");
            database.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, searchIdentity.LocationID);
            // The name filter comes from the identity's Name property.
            database.AddInParameter(cmd, "name", System.Data.DbType.String, searchIdentity.Name);
            // Paging values are sent unchecked, and null goes as null.
            database.AddInParameter(cmd, "currentPage", System.Data.DbType.Int32, searchIdentity.CurrentPage);
            database.AddInParameter(cmd, "pageSize", System.Data.DbType.Int32, searchIdentity.PageSize);
            database.AddInParameter(cmd, "sortBy", System.Data.DbType.String, searchIdentity.SortBy);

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
            // The mapping covers only the parameters this command sends.
            switch (dbParameter)
            {
                case "locationID":
                    return "LocationID";
                case "name":
                    return "Name";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";

                default:
                    // Any other name throws ArgumentException.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
