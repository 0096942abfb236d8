/*
 * Holds the search criteria for accreditation reporting rules and turns them into a call to the
 * GetAccreditationReportingRuleSearch procedure. The constructor fills the identity object, and
 * the selection factory copies each of its twelve properties into a parameter of the same name.
 * When the database reports a validation error on one of those parameters, the mapper turns its
 * name back into the property name.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetAccreditationReportingRuleSearchIdentity

	/// <summary>
	/// Every criterion is nullable or a string, so a caller can leave any of them unset; the
	/// factory passes each one through unchanged to the procedure.
	/// </summary>
	internal class GetAccreditationReportingRuleSearchIdentity
	{
		/// <summary>
		/// The twelve arguments are positional and several share the type int?, so swapping two of
		/// them would still compile; keep the call sites in this order.
		/// </summary>
		public GetAccreditationReportingRuleSearchIdentity(int? accreditationReportingRuleID, string ruleName, int? accreditationBodyID, decimal? minReportThreshold, short? divisionID, int? locationID, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy, string multipleLocationIDs)
		{
			AccreditationReportingRuleID = accreditationReportingRuleID;
			RuleName = ruleName;
			AccreditationBodyID = accreditationBodyID;
			MinReportThreshold = minReportThreshold;
			DivisionID = divisionID;
			LocationID = locationID;
			Active = active;
			Flags = flags;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
			MultipleLocationIDs = multipleLocationIDs;
		}

		public int? AccreditationReportingRuleID { get; set; }
		public string RuleName { get; set; }
		public int? AccreditationBodyID { get; set; }
		public decimal? MinReportThreshold { get; set; }
		public short? DivisionID { get; set; }
		public int? LocationID { get; set; }
		public bool? Active { get; set; }
		public int? Flags { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
		public string MultipleLocationIDs { get; set; }
	}

	#endregion

	internal sealed class GetAccreditationReportingRuleSearchSelectionFactory : ISelectionFactory<GetAccreditationReportingRuleSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetAccreditationReportingRuleSearchSelectionFactory()
		{
		}

		#region ISelectionFactory<GetAccreditationReportingRuleSearchIdentity> Members

		/// <summary>
		/// Each DbType matches its property type, for example Int16 for the short? DivisionID and
		/// Decimal for the decimal? MinReportThreshold, so change both together.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetAccreditationReportingRuleSearchIdentity domainObject)
		{
			DbCommand cmd;

			cmd = db.GetStoredProcCommand("GetAccreditationReportingRuleSearch");
			db.AddInParameter(cmd, "accreditationReportingRuleID", DbType.Int32, domainObject.AccreditationReportingRuleID);
			db.AddInParameter(cmd, "ruleName", DbType.String, domainObject.RuleName);
			db.AddInParameter(cmd, "accreditationBodyID", DbType.Int32, domainObject.AccreditationBodyID);
			db.AddInParameter(cmd, "minReportThreshold", DbType.Decimal, domainObject.MinReportThreshold);
			db.AddInParameter(cmd, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
			// Paging and sort values are passed the same way as the filters; the procedure decides
			// how they are applied.
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
			// MultipleLocationIDs travels as one string, in whatever format the procedure parses.
			db.AddInParameter(cmd, "multipleLocationIDs", DbType.String, domainObject.MultipleLocationIDs);

			return cmd;

		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps every parameter the command sends, one to one with the identity's property names;
		/// anything else throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "accreditationReportingRuleID":
					return "AccreditationReportingRuleID";
				case "ruleName":
					return "RuleName";
				case "accreditationBodyID":
					return "AccreditationBodyID";
				case "minReportThreshold":
					return "MinReportThreshold";
				case "divisionID":
					return "DivisionID";
				case "locationID":
					return "LocationID";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				case "multipleLocationIDs":
					return "MultipleLocationIDs";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion

	}

}
