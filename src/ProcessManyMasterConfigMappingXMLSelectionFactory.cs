namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Represents the construction of SqlCommands that are used to select business entities.
    /// </summary>
    internal sealed class ProcessManyMasterConfigMappingXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The whole batch travels in a single string parameter named XML.
        /// </summary>
        public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, string itemXML)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyMasterConfigMappingXML");
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper

        /// <summary>
        /// Maps database parameters to business entity properties.
        /// </summary>
        /// <param name="dbParameter">The database parameter.</param>
        /// <returns>The business entity property.</returns>
        /// <exception cref="ArgumentException">Thrown when the parameter is not known.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only XML can be named in a validation error from this procedure. Any other name
            // throws ArgumentException.
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
