using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Site selection factory
    /// </summary>
    internal sealed class GetAllFromSiteSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region GetAllFromSite Selection Factory Members

        /// <summary>
        /// Returns a database command to select all sites
        /// </summary>
        /// <param name="db">database to create selection command for</param>
        /// <returns>database command to select all sites</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is not used; GetAllFromSite takes no parameters.
            return db.GetStoredProcCommand("GetAllFromSite");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters, so no name from a validation message can be mapped,
            // and every name throws.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
