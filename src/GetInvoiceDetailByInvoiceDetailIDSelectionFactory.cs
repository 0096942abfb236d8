using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This factory construct an select not query to perform a Fetching from the database and checks that   
    /// the values being retrieved is within the defined parameters.   
    /// </summary>
    internal sealed class GetInvoiceDetailByInvoiceDetailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// This method constructs the sql statement.  
        /// </summary>
        /// <param name="db"> This is the database that is being queried. </param>
        /// <param name="invoiceDetailID"> This is the id of the invoice detail being fetched. </param>
        /// <returns> This returns the sql statement. </returns>
        public DbCommand ConstructSelectCommand(Database db,int invoiceDetailID)
        {
            
            // Fetches exactly one invoice detail row by its ID, bound by the name
            // "invoiceDetailID".
            DbCommand storedProcCommand = db.GetStoredProcCommand("GetInvoiceDetailByInvoiceDetailID");
            db.AddInParameter(storedProcCommand, "invoiceDetailID", System.Data.DbType.Int32, invoiceDetailID);
        
           
            return storedProcCommand;
        }

        /// <summary>
        /// This method maps the database parameter to the business property.  
        /// </summary>
        /// <param name="dbParameter"> This is the db parameter object. </param>
        /// <returns> This returns a string by indicating which method to consider. </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matches only "invoiceDetailID"; all other names throw.
            switch (dbParameter)
            {
                case "invoiceDetailID":
                    // The returned property name keeps the lower-case spelling "invoiceDetailID",
                    // unlike the capitalised names the other mappers return.
                    return "invoiceDetailID";
              
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

            }
        }
    }
}
