using System;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Resources;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{   
	/// <summary>
	/// Factory for construction a selection command for a GetSubContractSearchIdentity
    /// </summary>
	internal sealed class GetSubContractSearchSelectionFactory : ISelectionFactory<GetSubContractSearchIdentity>, IDbToBusinessEntityNameMapper
    {
		#region Construction
		#region Selection
        /// <summary>
        /// Construct a selection command for a GetSubContractSearchIdentity.
        /// </summary>
        /// <param name="db">The IDatabase to create the command from.</param>
		/// <param name="domainObject">The GetSubContractSearchIdentity identity from which to populate the command.</param>
		/// <returns>A command ready for execution.</returns>
		public DbCommand ConstructSelectCommand(Database db, GetSubContractSearchIdentity domainObject)
        {
            // Builds the paged search command; every filter is always added, so the stored
            // procedure receives all twenty parameters on each call and decides itself how null
            // filters are treated.
            DbCommand returnCommand = db.GetStoredProcCommand("GetSubContractSearch");

			// Parameter names must match the mapper below, because a validation error from the
			// database names the failing parameter and is translated back to a property name
			// through that mapping.
			db.AddInParameter(returnCommand, "subContractID", System.Data.DbType.Int64, domainObject.SubContractID);
			db.AddInParameter(returnCommand, "subContractNumber", System.Data.DbType.String, domainObject.SubContractNumber);
			db.AddInParameter(returnCommand, "type", System.Data.DbType.String, domainObject.Type);
			db.AddInParameter(returnCommand, "belongsTo", System.Data.DbType.String, domainObject.BelongsTo);
			db.AddInParameter(returnCommand, "recordID", System.Data.DbType.Int64, domainObject.RecordID);
			db.AddInParameter(returnCommand, "subContractDate", System.Data.DbType.DateTime, domainObject.SubContractDate);
			db.AddInParameter(returnCommand, "overtime", System.Data.DbType.Boolean, domainObject.Overtime);
			// DivisionID is sent as Int16; ProductID and SchemeID are sent as Int32, matching the
			// int the repository accepts for them.
			db.AddInParameter(returnCommand, "divisionID", System.Data.DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(returnCommand, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
			db.AddInParameter(returnCommand, "customer", System.Data.DbType.String, domainObject.Customer);
			db.AddInParameter(returnCommand, "reason", System.Data.DbType.String, domainObject.Reason);
			db.AddInParameter(returnCommand, "clientSampleNumber", System.Data.DbType.String, domainObject.ClientSampleNumber);
			db.AddInParameter(returnCommand, "jobName", System.Data.DbType.String, domainObject.JobName);
			db.AddInParameter(returnCommand, "productID", System.Data.DbType.Int32, domainObject.ProductID);
			db.AddInParameter(returnCommand, "schemeID", System.Data.DbType.Int32, domainObject.SchemeID);
			db.AddInParameter(returnCommand, "createdOnFrom", System.Data.DbType.DateTime, domainObject.CreatedOnFrom);
			db.AddInParameter(returnCommand, "createdOnTo", System.Data.DbType.DateTime, domainObject.CreatedOnTo);
			// CurrentPage, PageSize and SortBy control paging and ordering inside the stored
			// procedure; no page bounds are checked on this side.
			db.AddInParameter(returnCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(returnCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(returnCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);

            return returnCommand;
        }

        #endregion
		#endregion

		#region Mapping
		/// <summary>
		/// Maps a parameter name of a Database Command to the associated property on the business entity.
		/// </summary>
		/// <param name="dbParameter">The parameter name to map to a business property name.</param>
		/// <returns>The business property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the listed parameter names can be reported back as field errors; any other
			// name, including customer, reason, clientSampleNumber, jobName, productID, schemeID
			// and the createdOn range, raises ArgumentException instead of a validation error.
			switch (dbParameter)
			{
				case "subContractID": 
					return "SubContractID";

				case "subContractNumber": 
					return "SubContractNumber";

				case "type": 
					return "Type";

				case "belongsTo": 
					return "BelongsTo";

				case "recordID": 
					return "RecordID";

				case "subContractDate": 
					return "SubContractDate";

				case "overtime": 
					return "Overtime";

				case "divisionID": 
					return "DivisionID";

				case "locationID": 
					return "LocationID";

				case "jobName": 
					return "JobName";

				case "currentPage": 
					return "CurrentPage";

				case "pageSize": 
					return "PageSize";

				case "sortBy": 
					return "SortBy";

				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
    }
}
