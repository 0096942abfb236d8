using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds the criteria for the GetFixedNPrepNPakgInvoices call, the same six values the
    /// cost-item-for-test query takes.
    /// </summary>
    internal class GetFixedNPrepNPakgInvoicesIdentityFactory
    {
        /// <summary>
        /// All values are stored as given, without checks; GST is the only optional one, and the
        /// rest always reach the procedure.
        /// </summary>
        public GetFixedNPrepNPakgInvoicesIdentityFactory(long jobID,
                                         string invoiceBasis,
                                         int contractID,
                                         int parentContractID,
                                         int locationID,
                                         int? gST)
        {
            JobID = jobID;
            ContractID = contractID;
            InvoiceBasis = invoiceBasis;
            ParentContractID = parentContractID;
            LocationID = locationID;
            GST = gST;

        }
        public long JobID { get; set; }
        public string InvoiceBasis { get; set; }
        public int ContractID { get; set; }
        public int ParentContractID { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// Null means no GST value was supplied for the query.
        /// </summary>
        public int? GST { get; set; }
    }

    /// <summary>
    /// This factory construct an select not query to perform a Fetching from the database and checks that   
    /// the values being retrieved is within the defined parameters.   
    /// </summary>
    internal sealed class GetFixedNPrepNPakgInvoicesSelectionFactory : ISelectionFactory<GetFixedNPrepNPakgInvoicesIdentityFactory>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// This method constructs the sql statement.  
        /// </summary>
        /// <param name="db"> This is the database that is being queried. </param>
        /// <param name="domainObject"> This is the domain object for any query criteria, which is wrapped within its factory. </param>
        /// <returns> This returns the sql statement. </returns>
        public DbCommand ConstructSelectCommand(Database db, GetFixedNPrepNPakgInvoicesIdentityFactory domainObject)
        {

            // The parameter list mirrors GetCostItemForTestSelectionFactory, so a change to one
            // procedure's signature often needs the same change here.
            DbCommand storedProcCommand = db.GetStoredProcCommand("GetFixedNPrepNPakgInvoices");
            db.AddInParameter(storedProcCommand, "jobID", System.Data.DbType.Int64, domainObject.JobID);
            db.AddInParameter(storedProcCommand, "InvoiceBasis", System.Data.DbType.String, domainObject.InvoiceBasis);
            db.AddInParameter(storedProcCommand, "contractID", System.Data.DbType.Int32, domainObject.ContractID);
            db.AddInParameter(storedProcCommand, "parentContractID", System.Data.DbType.Int32, domainObject.ParentContractID);
            db.AddInParameter(storedProcCommand, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
            db.AddInParameter(storedProcCommand, "gST", System.Data.DbType.Int32, domainObject.GST);


            return storedProcCommand;
        }

        /// <summary>
        /// This method maps the database parameter to the business property.  
        /// </summary>
        /// <param name="dbParameter"> This is the db parameter object. </param>
        /// <returns> This returns a string by indicating which method to consider. </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each procedure parameter back to the identity property of the same meaning;
            // unknown names throw.
            switch (dbParameter)
            {
                case "jobID":
                    return "JobID";
                case "InvoiceBasis":
                    return "InvoiceBasis";
                case "contractID":
                    return "ContractID";
                case "parentContractID":
                    return "ParentContractID";
                case "locationID":
                    return "LocationID";
                case "gST":
                    return "GST";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

            }
        }
    }
}
