/*
 * Builds the command for the GetJobChargeSearch stored procedure from a
 * GetJobChargeSearchIdentity, binding its sixteen filter, paging and sort values as named
 * parameters. The mapper does the reverse lookup, from each stored procedure parameter name to the
 * identity property with the same name in Pascal case. This lets a database validation error be
 * reported against a property rather than a parameter.
 */
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // Build the Factory...
    internal sealed class GetJobChargeSearchSelectionFactory : ISelectionFactory<GetJobChargeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
		public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetJobChargeSearchIdentity domainObject)
        {
			DbCommand command = db.GetStoredProcCommand("GetJobChargeSearch");
			// Each value is passed straight from the identity with no null check, unlike the
			// insert and update factories, which add a parameter without a value when a field is
			// empty.
			db.AddInParameter(command, "jobChargeID", System.Data.DbType.Int32, domainObject.JobChargeID);
			db.AddInParameter(command, "jobID", System.Data.DbType.Int64, domainObject.JobID);
			db.AddInParameter(command, "costItemID", System.Data.DbType.Int32, domainObject.CostItemID);
			db.AddInParameter(command, "locationId", System.Data.DbType.Int32, domainObject.LocationId);
			db.AddInParameter(command, "invoiceID", System.Data.DbType.Int32, domainObject.InvoiceID);
			db.AddInParameter(command, "invoiceGroupID", System.Data.DbType.Int32, domainObject.InvoiceGroupID);
			db.AddInParameter(command, "belongsTo", System.Data.DbType.String, domainObject.BelongsTo);
			db.AddInParameter(command, "recordID", System.Data.DbType.String, domainObject.RecordID);
			db.AddInParameter(command, "description", System.Data.DbType.String, domainObject.Description);
			db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime, domainObject.LastUpdatedOn);
			db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String, domainObject.LastUpdatedBy);
			db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime, domainObject.CreatedOn);
			db.AddInParameter(command, "createdBy", System.Data.DbType.String, domainObject.CreatedBy);
			// currentPage, pageSize and sortBy control paging and ordering, and the stored
			// procedure decides how to apply them.
			db.AddInParameter(command, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", System.Data.DbType.String, domainObject.SortBy);
			return command;
        }

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The switch is case-sensitive: "jobID" maps to "JobID", but "JobID" falls through to
			// the default and throws ArgumentException, with the name as its parameter name.
			switch (dbParameter)
			{
				case "jobChargeID": return "JobChargeID";
				case "jobID": return "JobID";
				case "costItemID": return "CostItemID";
				// locationId keeps its lower-case d in both forms, to match the LocationId
				// property.
				case "locationId": return "LocationId";
				case "invoiceID": return "InvoiceID";
				case "invoiceGroupID": return "InvoiceGroupID";
				case "belongsTo": return "BelongsTo";
				case "recordID": return "RecordID";
				case "description": return "Description";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "lastUpdatedBy": return "LastUpdatedBy";
				case "createdOn": return "CreatedOn";
				case "createdBy": return "CreatedBy";
				case "currentPage": return "CurrentPage";
				case "pageSize": return "PageSize";
				case "sortBy": return "SortBy";
				default:
					throw new System.ArgumentException(
						string.Format(
							System.Globalization.CultureInfo.CurrentCulture,
							GenericResources.InvalidParameterName),
						dbParameter);
			}
		}
    }
}
