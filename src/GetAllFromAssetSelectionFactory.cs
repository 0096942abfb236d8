using System;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetAllFromAssetSelectionFactory
    /// </summary>
    internal sealed class GetAllFromAssetSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {	
        #region Auto generated code
        /// <summary>
        /// Constructs database command for searching Asset
        /// </summary>
        /// <param name="db">Database object to be used for database access</param>
        /// <param name="nullableIdentity">NullableIdentity object representing nullable domain object identity</param>
        /// <returns>Select command</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // Takes no parameters; the NullableIdentity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromAsset");
        }

        #region Map database parameter name to business entity property name
        /// <summary>
        /// Maps dabase parameter name to business entity property name.
        /// For example: database parameter named dbParameter is mapped to property named PropertyName     
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every name is rejected, since this command declares no parameters that a procedure
            // error could name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
        #endregion
    }
}
