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
    internal sealed class GetCostItemForTestSelectionFactory : ISelectionFactory<GetCostItemForTestIdentityFactory>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// This method constructs the sql statement.  
        /// </summary>
        /// <param name="db"> This is the database that is being queried. </param>
        /// <param name="domainObject"> This is the domain object for any query criteria, which is wrapped within its factory. </param>
        /// <returns> This returns the sql statement. </returns>
        public DbCommand ConstructSelectCommand(Database db, GetCostItemForTestIdentityFactory domainObject)
        {

            // Builds a call to the GetCostItemForTest stored procedure; the parameter names must
            // match the procedure's own parameter names, since they are bound by name.
            DbCommand storedProcCommand = db.GetStoredProcCommand("GetCostItemForTest");
            db.AddInParameter(storedProcCommand, "jobID", System.Data.DbType.Int64, domainObject.JobID);
            db.AddInParameter(storedProcCommand, "InvoiceBasis", System.Data.DbType.String, domainObject.InvoiceBasis);
            db.AddInParameter(storedProcCommand, "contractID", System.Data.DbType.Int32, domainObject.ContractID);
            db.AddInParameter(storedProcCommand, "parentContractID", System.Data.DbType.Int32, domainObject.ParentContractID);
            db.AddInParameter(storedProcCommand, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
            // GST is an int? on the identity; when it has no value the parameter is still added,
            // so the procedure must accept an empty value here.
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
            // The match is case-sensitive, so each case must use the exact spelling of the name
            // being looked up.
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
                    // Any name not listed throws, with the bad name given as the exception's
                    // parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

            }
        }
    }
}
