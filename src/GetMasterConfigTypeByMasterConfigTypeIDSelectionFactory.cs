namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Globalization;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Represents the construction of SqlCommands that are used to select business entities.
    /// </summary>
    internal sealed class GetMasterConfigTypeByMasterConfigTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, int MasterConfigTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetMasterConfigTypeByMasterConfigTypeID");
            // The name and type must match the procedure's declared parameter.
            db.AddInParameter(dbCommand, "MasterConfigTypeID", DbType.Int32, MasterConfigTypeID);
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
            // Only the key parameter can be named by a validation error.
            switch (dbParameter)
            {
                case "MasterConfigTypeID":
                    return "MasterConfigTypeID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
