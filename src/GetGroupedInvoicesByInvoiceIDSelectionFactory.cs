using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Both criteria are nullable, so the procedure receives an empty value for any that are not
    /// set.
    /// </summary>
    internal class GetGroupedInvoicesSearchIdentity
    {
        public GetGroupedInvoicesSearchIdentity(int? invoiceID,
                                         bool? active)
        {
            InvoiceID = invoiceID;
            Active = active;
        }
        public int? InvoiceID { get; set; }
        public bool? Active { get; set; }
    }

    /// <summary>
    /// This factory construct an select not query to perform a Fetching from the database and checks that   
    /// the values being retrieved is within the defined parameters.   
    /// </summary>
    internal sealed class GetGroupedInvoicesByInvoiceIDSelectionFactory : ISelectionFactory<GetGroupedInvoicesSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// This method constructs the sql statement.  
        /// </summary>
        /// <param name="db"> This is the database that is being queried. </param>
        /// <param name="domainObject"> This is the domain object for any query criteria, which is wrapped within its factory. </param>
        /// <returns> This returns the sql statement. </returns>
        public DbCommand ConstructSelectCommand(Database db, GetGroupedInvoicesSearchIdentity domainObject)
        {

            // Builds the call that fetches grouped lines for one invoice, optionally filtered by
            // the active flag.
            DbCommand storedProcCommand = db.GetStoredProcCommand("GetGroupedInvoicesByInvoiceID");
            db.AddInParameter(storedProcCommand, "invoiceID", System.Data.DbType.Int32, domainObject.InvoiceID);
            // A null Active is still sent as a parameter, so the procedure decides what an empty
            // filter means.
            db.AddInParameter(storedProcCommand, "active", System.Data.DbType.Boolean, domainObject.Active);


            return storedProcCommand;
        }

        /// <summary>
        /// This method maps the database parameter to the business property.  
        /// </summary>
        /// <param name="dbParameter"> This is the db parameter object. </param>
        /// <returns> This returns a string by indicating which method to consider. </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The two names here must match the ones added above exactly; anything else throws.
            switch (dbParameter)
            {
                case "invoiceID":
                    return "InvoiceID";
                case "active":
                    return "Active";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

            }
        }
    }
}
