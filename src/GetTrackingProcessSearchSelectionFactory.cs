using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess  
{
    /// <summary>
    /// This class has the definition of the <see cref="GetTrackingProcessSearchSelectionFactory"/> type.
    /// </summary>
    internal sealed class GetTrackingProcessSearchSelectionFactory :
        ISelectionFactory<GetTrackingProcessSearchIdentity>,
        IDbToBusinessEntityNameMapper
    {
        ///<summary>
        /// Creates an instance of <see cref="GetTrackingProcessSearchSelectionFactory"/> .
        /// </summary>
        public GetTrackingProcessSearchSelectionFactory()
        {
        }

        /// <summary>
        /// Constructs the <see cref="DbCommand"/>.
        /// </summary>
        /// <param name="db">Database object.</param>
        /// <param name="domainObject">Contains the parameters to be passed to select in database</param>

        public DbCommand ConstructSelectCommand(
             Database db,
             GetTrackingProcessSearchIdentity domainObject)
        {
            // The procedure name must match the stored procedure exactly; parameters are bound by
            // name, so their order here does not matter.
            DbCommand dbCommand = db.GetStoredProcCommand("GetTrackingProcessSearch");
            
            	// Null filters are passed through as they are; it is left to the procedure to
            	// treat a missing filter as "match all".
            	db.AddInParameter(
            	    dbCommand,
            	    "trackingProcessID",
            	    DbType.Int32,
            	    domainObject.TrackingProcessID);
            	db.AddInParameter(
            	    dbCommand,
            	    "trackingProcessName",
            	    DbType.String,
            	    domainObject.TrackingProcessName);
            	db.AddInParameter(
            	    dbCommand,
            	    "processTypeID",
            	    DbType.Int32,
            	    domainObject.ProcessTypeID);
            	// Paging values go straight to the procedure unchecked, so zero or negative page
            	// sizes reach the database as given.
            	db.AddInParameter(
            	    dbCommand,
            	    "currentPage",
            	    DbType.Int32,
            	    domainObject.CurrentPage);
            	db.AddInParameter(
            	    dbCommand,
            	    "pageSize",
            	    DbType.Int32,
            	    domainObject.PageSize);
            	// The sort key is sent as a plain string parameter, never concatenated into SQL
            	// text here.
            	db.AddInParameter(
            	    dbCommand,
            	    "sortBy",
            	    DbType.String,
            	    domainObject.SortBy);
            
            return dbCommand;
        }

        /// <summary>
        /// Maps a parameter name in the storage to
        /// a property name in the business entity.
        /// </summary>
        /// <param name="dbParameter">Parameter name in the database.</param>
        /// <returns>
        /// Name of the corresponding property 
        /// in the business entity.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names returned here must match the entity properties exactly, because validation
            // errors report the property back to callers.
            switch (dbParameter)
            {
                case "trackingProcessID":
                    return "TrackingProcessID";
                case "trackingProcessName":
                    return "TrackingProcessName";
                case "processTypeID":
                    return "ProcessTypeID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // Any parameter name the procedure reports that is not listed above ends in an
                    // ArgumentException instead of a validation error.
                    throw new ArgumentException(string.Format(
                        CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName,
                        new object[] {}),
                        dbParameter);
            }
        } 

    }
}
