namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    
    /// <summary>
    /// Factory class to select all SubContractTestDetail from the database. 
    /// This class cannot be inherited.
    /// </summary>
    internal sealed class GetAllFromSubContractTestDetailSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        #region Methods
        
        /// <summary>
        /// Constructs the database command for selecting SubContractTestDetails.
        /// </summary>
        /// <param name="db">The Database object to create database command.</param>
        /// <param name="nullableIdentity">NullableIdentity is used to select data from the database.</param>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters; the NullableIdentity argument is accepted only to
            // fit the selection interface and is not read.
            return db.GetStoredProcCommand("GetAllFromSubContractTestDetail");
        }
        
        /// <summary>
        /// Map a database parameter name to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>Returns the business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {            
            // Since no parameters are added, every name is rejected here with an
            // ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        
        #endregion
    }
}
