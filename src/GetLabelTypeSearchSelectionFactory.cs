/*
 * Turns a GetLabelTypeSearchIdentity into a call to the GetLabelTypeSearch stored procedure, with
 * one input parameter for each of the twelve criteria. Its mapper turns any of those twelve
 * parameter names back into the matching identity property name. Validation errors raised by the
 * procedure can then name the right field.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;        
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implementation of GetLabelTypeSearchSelectionFactory.
	/// </summary>
	internal sealed class GetLabelTypeSearchSelectionFactory : ISelectionFactory<GetLabelTypeSearchIdentity>, IDbToBusinessEntityNameMapper
	{	
		#region Methods

        public DbCommand ConstructSelectCommand(Database db, GetLabelTypeSearchIdentity domainObject)
        {
            // The parameters are added in the same order as the identity's properties. They are
            // matched by name, so their order is not what binds them.
            DbCommand dbCommand = db.GetStoredProcCommand("GetLabelTypeSearch");

			// Null criteria are passed as they are. The insert and update factories instead switch
			// to the overload without a value when a value is null.
			db.AddInParameter(dbCommand, "labelTypeID", System.Data.DbType.Int32, domainObject.LabelTypeID);
			db.AddInParameter(dbCommand, "labelTypeName", System.Data.DbType.String, domainObject.LabelTypeName);
			db.AddInParameter(dbCommand, "labelTypeDescription", System.Data.DbType.String, domainObject.LabelTypeDescription);
			db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, domainObject.CreatedOn);
			db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, domainObject.CreatedBy);
			db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, domainObject.LastUpdatedOn);
			db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, domainObject.LastUpdatedBy);
			// The paging values go to the procedure with no check here, so any range rules are the
			// procedure's to enforce.
			db.AddInParameter(dbCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);
			
			return dbCommand;
        }

		#endregion Methods

		#region IDbToBusinessEntityNameMapper

		/// <summary>
		/// Maps a DB parameter to business entity's field.
		/// </summary>
		/// <param name="dbParameter">Database fieldname.</param>
		/// <returns>BusinessEntityInfo field name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Each case turns the camelCase parameter into the PascalCase property name; for
			// example, "pageSize" returns "PageSize" and "sortBy" returns "SortBy".
			switch(dbParameter)
			{
				case "labelTypeID":
					return "LabelTypeID";

				case "labelTypeName":
					return "LabelTypeName";

				case "labelTypeDescription":
					return "LabelTypeDescription";

				case "active":
					return "Active";

				case "flags":
					return "Flags";

				case "createdOn":
					return "CreatedOn";

				case "createdBy":
					return "CreatedBy";

				case "lastUpdatedOn":
					return "LastUpdatedOn";

				case "lastUpdatedBy":
					return "LastUpdatedBy";

				case "currentPage":
					return "CurrentPage";

				case "pageSize":
					return "PageSize";

				case "sortBy":
					return "SortBy";

				// The match is exact and case-sensitive. The ArgumentException carries the
				// unmatched name as its parameter name, and its message comes from
				// GenericResources.
				default:
					throw new ArgumentException(string.Format(
						System.Globalization.CultureInfo.CurrentCulture,
						GenericResources.InvalidParameterName),
						dbParameter);
			}
		}

		#endregion IDbToBusinessEntityNameMapper 	
	}
}
