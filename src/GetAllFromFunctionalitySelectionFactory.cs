/*
 * Builds the parameterless command for the GetAllFromFunctionality stored procedure; the
 * NullableIdentity argument only fits the ISelectionFactory signature and is never read.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using System;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using DataAccess.Generic;
    using System.Globalization;

    #endregion

    internal sealed class GetAllFromFunctionalitySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromFunctionality");
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// There are no parameter names to map, so every lookup throws. A validation error from
        /// this procedure therefore reaches callers of HandleSqlException as this
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            //You can't have entities so throw an exception
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
