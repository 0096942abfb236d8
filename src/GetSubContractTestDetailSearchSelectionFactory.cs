namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    
    /// <summary>
    /// Factory class to search SubContractTestDetail in the database. 
    /// This class cannot be inherited.
    /// </summary>
    internal sealed class GetSubContractTestDetailSearchSelectionFactory : ISelectionFactory<GetSubContractTestDetailSearchIdentity>
    {
        #region Methods
        
        /// <summary>
        /// Constructs the database command for selecting SubContractTestDetails.
        /// </summary>
        /// <param name="db">The Database object to create database command.</param>
        /// <param name="domainObject">The search identity is used to select data from the database.</param>
        public DbCommand ConstructSelectCommand(Database db, GetSubContractTestDetailSearchIdentity domainObject)
        {
            // All eight parameters are added each time, whatever their values, so the procedure
            // always gets the full set.
            DbCommand dbCommand = db.GetStoredProcCommand("GetSubContractTestDetailSearch");
            
            // A null nullable is passed as the value directly, unlike the insert and update
            // factories, which add such parameters without a value.
            db.AddInParameter(dbCommand, "subContractTestDetailID", DbType.Int64, domainObject.SubContractTestDetailID);
            db.AddInParameter(dbCommand, "subContractSampleDetailID", DbType.Int64, domainObject.SubContractSampleDetailID);
            db.AddInParameter(dbCommand, "subContractID", DbType.Int64, domainObject.SubContractID);
            db.AddInParameter(dbCommand, "sourceTestID", DbType.Int64, domainObject.SourceTestID);
            db.AddInParameter(dbCommand, "subContractTestID", DbType.Int64, domainObject.SubContractTestID);
            // The paging values are sent as 32-bit integers, matching the identity's int fields.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            // The sort expression is bound as a parameter, not concatenated into SQL here.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }
        
        /// <summary>
        /// Map a database parameter name to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>Returns the business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names must match the ones added above exactly, including case.
            switch (dbParameter)
            {
                case "subContractTestDetailID": 
                    return "SubContractTestDetailID";
                case "subContractSampleDetailID": 
                    return "SubContractSampleDetailID";
                case "subContractID": 
                    return "SubContractID";
                case "sourceTestID": 
                    return "SourceTestID";
                case "subContractTestID": 
                    return "SubContractTestID";
                case "currentPage": 
					return "CurrentPage"; 
				case "pageSize": 
					return "PageSize"; 
				case "sortBy": 
					return "SortBy"; 
                default: 
                    // An unknown or null name raises an ArgumentException.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);                    
            }
        }
        
        #endregion
    }
}
