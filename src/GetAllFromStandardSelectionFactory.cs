namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// A factory to return all Standard entities.
    /// </summary>
    internal sealed class GetAllFromStandardSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GetAllFromStandardSelectionFactory class.
        /// </summary>
        public GetAllFromStandardSelectionFactory()
        {
        }

        #endregion

        #region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// Create a suitable <see cref="DbCommand"/> to retrieve all Standard entities.
        /// </summary>
        /// <param name="db">The database implementation.</param>
        /// <param name="nullableIdentity">Unused identity instance.</param>
        /// <returns>The SQL to call to retrieve the Standards.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so the identity argument is never read and may be
            // null.
            DbCommand command = null;
            command = db.GetStoredProcCommand("GetAllFromStandard");
            return command;
        }
        /// <summary>
        /// Maps column names back to entity names.
        /// </summary>
        /// <param name="dbParameter">Name of the column/parameter.</param>
        /// <returns>Entity name of the column/parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters on the command there is nothing to map, so every name is rejected
            // with ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
