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
    /// Factory class to select a SubContractTestDetail by its ID from the database. 
    /// This class cannot be inherited.
    /// </summary>
    internal sealed class GetSubContractTestDetailBySubContractTestDetailIDSelectionFactory : ISelectionFactory<long>
    {
        #region Methods
        
        /// <summary>
        /// Constructs the database command for selecting SubContractTestDetails.
        /// </summary>
        /// <param name="db">The Database object to create database command.</param>
        /// <param name="SubContractTestDetailID">The ID used to select data from the database.</param>
        public DbCommand ConstructSelectCommand(Database db, long SubContractTestDetailID)
        {
            // A single ID selects at most the rows the procedure returns for it; a zero or unknown
            // ID is passed through unchecked.
            DbCommand dbCommand = db.GetStoredProcCommand("GetSubContractTestDetailBySubContractTestDetailID");
            
            // The parameter name here must equal the string tested in the mapping below.
            db.AddInParameter( dbCommand, "SubContractTestDetailID", DbType.Int64, SubContractTestDetailID );
            return dbCommand;
        }
        
        /// <summary>
        /// Map a database parameter name to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>Returns the business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {            
            // The comparison is ordinal and case-sensitive, so a name differing only in case falls
            // through to the exception.
            if( dbParameter == "SubContractTestDetailID" )
            {
	            return "SubContractTestDetailID"; 
            }

            // Any name other than the one parameter is rejected.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        
        #endregion
    }
}
