/*
 * Builds the command for the unfiltered fetch of all detail rows: a stored procedure call with no
 * parameters, with the identity argument ignored.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    
    internal sealed class GetAllFromSubContractSampleDetailSelectionFactory : ISelectionFactory<NullableIdentity>,IDbToBusinessEntityNameMapper
    {
        #region Constructors
        #endregion

        #region Public Methods

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSubContractSampleDetail");
        }

        /// <summary>
        /// This command has no parameters to map, so every name passed in here ends in an
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
