namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    
    /// <summary>
    /// Factory class to process many SubContractTestDetail in the database from XML. 
    /// This class cannot be inherited.
    /// </summary>
    internal sealed class ProcessManySubContractTestDetailXMLSelectionFactory : ISelectionFactory<string>
    {
        #region Methods
        
        /// <summary>
        /// Constructs the database command for processing SubContractTestDetails.
        /// </summary>
        /// <param name="db">The Database object to create database command.</param>
        /// <param name="itemXML">The XML of the items to process in the database.</param>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch goes to the procedure in one XML string; the structure it needs is
            // set by the procedure.
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManySubContractTestDetailXML");
            
            // The XML is sent unchanged as a string parameter; this code does not check that it is
            // well formed, so null or empty input is passed on as it is.
            db.AddInParameter( dbCommand, "XML", DbType.String, itemXML );
            return dbCommand;
        }
        
        /// <summary>
        /// Map a database parameter name to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>Returns the business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {            
            if( dbParameter == "XML" )
            {
	            // The property name returned is the same as the parameter name.
	            return "XML"; 
            }

            // Unlike the other factories, this exception carries only the parameter name as its
            // message.
            throw new ArgumentException(dbParameter);
        }
        
        #endregion
    }
}
