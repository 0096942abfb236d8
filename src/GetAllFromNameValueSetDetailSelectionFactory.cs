using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;  


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for the get-all procedure; the NullableIdentity argument is ignored and no
    /// parameters are sent.
    /// </summary>
    sealed class GetAllFromNameValueSetDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region "ISelectionFactory Members"

        /// <summary>
        /// Constructs a select command to select data on an NameValueSetDetail
        /// </summary>
        /// <param name="db">The database to create the command for</param>
        /// <returns>The constructed command.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand(StoredProcedureNames.GetAllFromNameValueSetDetail);
        }
        #endregion


        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The command has no parameters, so any name given to this mapper throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion







    }
}
