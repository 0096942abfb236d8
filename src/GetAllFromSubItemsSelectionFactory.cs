using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Responsible for two essential tasks: preparing a DbCommand object and mapping
    /// between database parameters and object properties. This is an implementation of
    /// ISelectionFactory and IDbToBusinessEntityNameMapper specialized for the GetAllFromSubItems
    /// stored procedure.
    /// </summary>
    internal sealed class GetAllFromSubItemsSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Methods

        /// <summary>
        /// The procedure takes no parameters, so the identity argument is ignored and only lets
        /// this factory fit the generic Find signature.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            /* nullableIdentity is provided only to facilitate the Select
             * method found in the Repository.  An error will occur if this
             * is not provided.  There is no other reason for this parameter
             * if the stored procedure has no parameters. */

            return db.GetStoredProcCommand("GetAllFromSubItems");
        }

        /// <summary>
        /// The procedure has no parameters, so every name is rejected and any validation error
        /// raised through this mapper ends in an ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameterName)
        {
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameterName);
        }

        #endregion
    }
}
