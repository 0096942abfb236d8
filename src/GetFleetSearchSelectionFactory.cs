using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{

    /// <summary>
    /// Creates the command used to call the GetFleetSearch procedure.
    /// </summary>
    internal sealed class GetFleetSearchSelectionFactory : ISelectionFactory<GetFleetSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the command used to call the GetFleetSearch procedure.
        /// </summary>
        /// <param name="db">An instance of the <see cref="Database" /> class.</param>
        /// <param name="domainObject">The search criteria.</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, GetFleetSearchIdentity domainObject)
        {
            // Unlike the update factories, this command never branches on null. A null criterion
            // goes to AddInParameter as its value.
            DbCommand cmd = db.GetStoredProcCommand("GetFleetSearch");

            // A null nullable is boxed to null, so an unset criterion becomes a null parameter
            // value.
            db.AddInParameter(cmd, "fleetID", DbType.Int32, domainObject.FleetID);
            db.AddInParameter(cmd, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(cmd, "fleetName", DbType.String, domainObject.FleetName);
            db.AddInParameter(cmd, "fleetDescription", DbType.String, domainObject.FleetDescription);
            db.AddInParameter(cmd, "statusID", DbType.Int32, domainObject.StatusID);
            db.AddInParameter(cmd, "invoicingClientID", DbType.Int32, domainObject.InvoicingClientID);
            // assetID and managementCompany are sent to the procedure but have no case in the
            // mapper below.
            db.AddInParameter(cmd, "assetID", DbType.Int32, domainObject.AssetID);
            // An error that names managementCompany or assetID makes the mapper throw
            // ArgumentException.
            db.AddInParameter(cmd, "managementCompany", DbType.String, domainObject.ManagementCompany);
            db.AddInParameter(cmd, "multipleContractIDs", DbType.String, domainObject.MultipleContractIDs);
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            // The parameter names here must match the procedure's and the mapper's case labels
            // exactly.
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

            return cmd;
        }

        /// <summary>
        /// Translates the DB parameter name to the name of the business entity property so
        /// users can see the business-friendly name in the exception.
        /// </summary>
        /// <param name="dbParameter">The DB parameter name from the stored procedure.</param>
        /// <returns>
        ///    Returns the business friendly name of the business entity property, or it
        ///    throws an exception.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        ///    Thrown if the mapping between the DB parameter and the property is not found.
        /// </exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps ten of the twelve parameters; assetID and managementCompany fall through to the
            // default.
            switch (dbParameter)
            {
                case "fleetID":
                    return "FleetID";
                    
                case "divisionID":
                    return "DivisionID";
                    
                case "fleetName":
                    return "FleetName";
                    
                case "fleetDescription":
                    return "FleetDescription";
                    
                case "statusID":
                    return "StatusID";
                    
                case "invoicingClientID":
                    return "InvoicingClientID";
                    
                case "multipleContractIDs":
                    return "MultipleContractIDs";
                    
                case "currentPage":
                    return "CurrentPage";
                    
                case "pageSize":
                    return "PageSize";
                    
                case "sortBy":
                    return "SortBy";
                                
                default:
                    // An unknown name is passed to ArgumentException as its paramName.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

    }
}
