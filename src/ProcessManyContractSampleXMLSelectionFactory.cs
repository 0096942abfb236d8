using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a DbCommand object for executing the ProcessManyContractSampleXML stored procedure.
    /// </summary>
    internal sealed class ProcessManyContractSampleXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region Methods
        
        /// <summary>
        /// Creates a DbCommand object with stored procedure ProcessManyContractSampleXML as its CommandText. The 
        /// command parameter is then populated using the given XML.
        /// </summary>
        /// <param name="db">
        /// A Database class that encapsulates the functionality for working with a SQL Server database.
        /// </param>
        /// <param name="itemXML">
        /// An XML string that holds the contract samples to be processed.
        /// </param>
        /// <returns>Returns a DbCommand object that represents the search.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch of contract samples goes to the procedure as a single XML string
            // parameter, so one call processes every item in it.
            DbCommand searchCommand = db.GetStoredProcCommand("ProcessManyContractSampleXML");
            // DbType.String sends the XML as Unicode text; a null itemXML is passed on to the
            // procedure unchanged.
            db.AddInParameter(searchCommand, "XML", DbType.String, itemXML);
            return searchCommand;
		}

		/// <summary>
        /// Returns the name of a business entity property that corresponds to the given stored procedure
        /// parameter name.
        /// </summary>
        /// <param name="dbParameter">
        /// The name of a stored procedure parameter.
        /// </param>
        /// <returns>
        /// The name of a business entity property that corresponds to the given stored procedure parameter name.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the "XML" parameter exists, so a validation error can only map back to that
            // name. Any other name throws an ArgumentException whose message is the parameter name
            // itself.
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
