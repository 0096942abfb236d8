namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;


    /// <summary>
    /// Factory that constructs database commands and parameters for querying the data model for
    /// all SQCAction instances.
    /// </summary>
    /// <remarks>
    /// This class was auto-generated on 9/12/2011 10:48:17 AM by abstract factory generation tool.
    /// </remarks>
    internal sealed class GetAllFromSQCActionSelectionFactory 
        : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<SQCAction> Members
        /// <summary>
        /// Constructs a database command used for querying the data model for all instances.
        /// </summary>
        /// <param name="db">A entlib Database instance.  Used to create command and set parameters.</param>
        /// <param name="nullableIdentity">An empty identity; no parameters are needed.</param>
        /// <returns>A fully configured DbCommand instance.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromSQCAction");
        }
        #endregion
        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Maps the db query or parameter name to a corresponding SQCAction property.
        /// </summary>
        /// <param name="dbParameter">The db parameter name to map.</param>
        /// <returns>The corresponding SQCAction property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters there is nothing to map, so any name at all throws.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                                        dbParameter);
        }
        #endregion
    }
}
