/*
 * Builds the command for stored procedure GetSampleBlendSearch from a
 * GetSampleBlendSearchIdentity, adding each of its fourteen properties as a typed input parameter.
 * It also maps those parameter names back to the identity's property names. Parameter names start
 * lowercase while the properties start uppercase, and the mapper ties the two spellings together.
 */
using System;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetSampleBlendSearchSelectionFactory : ISelectionFactory<GetSampleBlendSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Every property is added even when it is null, so each call sends all fourteen parameters
		/// in the same order. A null domainObject fails at the first property access with a
		/// NullReferenceException.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetSampleBlendSearchIdentity domainObject)
		{
			DbCommand returnGetSampleBlendSearchSelect = db.GetStoredProcCommand("GetSampleBlendSearch");
			db.AddInParameter(returnGetSampleBlendSearchSelect, "sampleID", System.Data.DbType.Int64,
				domainObject.SampleID);
			db.AddInParameter(returnGetSampleBlendSearchSelect, "component", System.Data.DbType.String,
				domainObject.Component);
			db.AddInParameter(returnGetSampleBlendSearchSelect, "quantity", System.Data.DbType.String,
				domainObject.Quantity);
			db.AddInParameter(returnGetSampleBlendSearchSelect, "unitID", System.Data.DbType.Int32,
				domainObject.UnitID);
			// The DbType given for each parameter matches its property: Int64 for SampleID, Int32
			// for UnitID, Flags and the paging values, DateTime for the three dates, and String
			// for the rest.
			db.AddInParameter(returnGetSampleBlendSearchSelect, "dateSampled", System.Data.DbType.DateTime,
				domainObject.DateSampled);
			db.AddInParameter(returnGetSampleBlendSearchSelect, "extraInfo", System.Data.DbType.String,
				domainObject.ExtraInfo);
			db.AddInParameter(returnGetSampleBlendSearchSelect, "flags", System.Data.DbType.Int32,
				domainObject.Flags);
			db.AddInParameter(returnGetSampleBlendSearchSelect, "createdOn", System.Data.DbType.DateTime,
				domainObject.CreatedOn);
			db.AddInParameter(returnGetSampleBlendSearchSelect, "createdBy", System.Data.DbType.String,
				domainObject.CreatedBy);
			db.AddInParameter(returnGetSampleBlendSearchSelect, "lastUpdatedOn", System.Data.DbType.DateTime,
				domainObject.LastUpdatedOn);
			db.AddInParameter(returnGetSampleBlendSearchSelect, "lastUpdatedBy", System.Data.DbType.String,
				domainObject.LastUpdatedBy);
			db.AddInParameter(returnGetSampleBlendSearchSelect, "currentPage", System.Data.DbType.Int32,
				domainObject.CurrentPage);
			db.AddInParameter(returnGetSampleBlendSearchSelect, "pageSize", System.Data.DbType.Int32,
				domainObject.PageSize);
			db.AddInParameter(returnGetSampleBlendSearchSelect, "sortBy", System.Data.DbType.String,
				domainObject.SortBy);
			return returnGetSampleBlendSearchSelect;
		}

		#region IParameterMapper Members

		/// <summary>
		/// Maps the db parameter to business entity property.
		/// </summary>
		/// <param name="dbParameter">The db parameter.</param>
		/// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The switch compares names exactly and case-sensitively. "dateSampled" yields
			// "DateSampled", while "DateSampled" itself falls through to the default and throws.
			switch (dbParameter)
			{
				case "sampleID":
					return "SampleID";
				case "component":
					return "Component";
				case "quantity":
					return "Quantity";
				case "unitID":
					return "UnitID";
				case "dateSampled":
					return "DateSampled";
				case "extraInfo":
					return "ExtraInfo";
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
				// Any name not added in ConstructSelectCommand is rejected with an
				// ArgumentException that names dbParameter.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
