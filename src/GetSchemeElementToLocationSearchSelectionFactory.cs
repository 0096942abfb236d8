/*
 * Carries the criteria for a SchemeElementToLocation search and turns them into a call to the
 * GetSchemeElementToLocationSearch stored procedure. GetSchemeElementToLocationSearchIdentity
 * holds one nullable value per filter, plus the paging and sort settings. The selection factory
 * copies each value into a same-named camelCase parameter, and its mapper translates those
 * parameter names back to the identity's property names. The two lists must stay in step: a
 * parameter added to the command without a matching case in the switch makes the mapper throw
 * ArgumentException for that name.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{ 
	/// <summary>
	/// A plain holder with no validation. Nullable types let a caller leave any criterion unset,
	/// and the identity does not decide what an unset criterion means to the procedure.
	/// </summary>
	internal class GetSchemeElementToLocationSearchIdentity
	{
		/// <summary>
		/// Arguments are positional and many neighbours share a type, such as the run of int? IDs
		/// and the string codes. Swapping two of them still compiles but silently filters on the
		/// wrong column.
		/// </summary>
		public GetSchemeElementToLocationSearchIdentity(int? schemeElementID, int? schemeID, int? locationID, int? elementID, string digestCode, string analysisCode, string elementSymbol, int? unitID, int? equationID, string elementName, bool? reported, string detectionLimit, string resultIncrement, int? significantFigure, bool? printWorkSheet, string weightColumn, bool? allowNegatives, int? reportOrder, int? flags, bool? active, string minDL, string maxDL, string reportedName, decimal? catchWeight, string rEquation, string triggerType, string targetElement, string triggerEquation, decimal? minCatchWeight, decimal? maxCatchWeight, int? currentPage, int? pageSize, string sortBy)
		{
			this.SchemeElementID = schemeElementID;
			this.SchemeID = schemeID;
			this.LocationID = locationID;
			this.ElementID = elementID;
			this.DigestCode = digestCode;
			this.AnalysisCode = analysisCode;
			this.ElementSymbol = elementSymbol;
			this.UnitID = unitID;
			this.EquationID = equationID;
			this.ElementName = elementName;
			this.Reported = reported;
			this.DetectionLimit = detectionLimit;
			this.ResultIncrement = resultIncrement;
			this.SignificantFigure = significantFigure;
			this.PrintWorkSheet = printWorkSheet;
			this.WeightColumn = weightColumn;
			this.AllowNegatives = allowNegatives;
			this.ReportOrder = reportOrder;
			this.Flags = flags;
			this.Active = active;
			this.MinDL = minDL;
			this.MaxDL = maxDL;
			this.ReportedName = reportedName;
			this.CatchWeight = catchWeight;
			this.REquation = rEquation;
			this.TriggerType = triggerType;
			this.TargetElement = targetElement;
			this.TriggerEquation = triggerEquation;
			this.MinCatchWeight = minCatchWeight;
			this.MaxCatchWeight = maxCatchWeight;
			// Paging and sorting values are stored as given, with no range check. A PageSize of
			// zero or a negative CurrentPage reaches the procedure unchanged.
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}
		/// <summary>
		/// The setters are public, so an identity can be built once and have single criteria
		/// changed before it is reused.
		/// </summary>
		public int? SchemeElementID { get; set; }
		public int? SchemeID { get; set; }
		public int? LocationID { get; set; }
		public int? ElementID { get; set; }
		public string DigestCode { get; set; }
		public string AnalysisCode { get; set; }
		public string ElementSymbol { get; set; }
		public int? UnitID { get; set; }
		public int? EquationID { get; set; }
		public string ElementName { get; set; }
		public bool? Reported { get; set; }
		public string DetectionLimit { get; set; }
		public string ResultIncrement { get; set; }
		public int? SignificantFigure { get; set; }
		public bool? PrintWorkSheet { get; set; }
		public string WeightColumn { get; set; }
		public bool? AllowNegatives { get; set; }
		public int? ReportOrder { get; set; }
		public int? Flags { get; set; }
		public bool? Active { get; set; }
		public string MinDL { get; set; }
		public string MaxDL { get; set; }
		public string ReportedName { get; set; }
		public decimal? CatchWeight { get; set; }
		public string REquation { get; set; }
		public string TriggerType { get; set; }
		public string TargetElement { get; set; }
		public string TriggerEquation { get; set; }
		public decimal? MinCatchWeight { get; set; }
		public decimal? MaxCatchWeight { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
	}
	
	/// <summary>
	/// The factory holds no state; its only input is the identity passed to ConstructSelectCommand.
	/// </summary>
	internal sealed class GetSchemeElementToLocationSearchSelectionFactory : ISelectionFactory<GetSchemeElementToLocationSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Builds the command without executing it; the caller runs it and reads the rows. A null
		/// domainObject fails with NullReferenceException at the first property read.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetSchemeElementToLocationSearchIdentity domainObject)
		{ 
			
			var cmd = db.GetStoredProcCommand("GetSchemeElementToLocationSearch");
			// An unset nullable property boxes to null, so an empty criterion reaches the
			// procedure as a null parameter value rather than as a default such as 0 or false.
			db.AddInParameter(cmd, "schemeElementID", DbType.Int32, domainObject.SchemeElementID);
			db.AddInParameter(cmd, "schemeID", DbType.Int32, domainObject.SchemeID);
			db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(cmd, "elementID", DbType.Int32, domainObject.ElementID);
			db.AddInParameter(cmd, "digestCode", DbType.String, domainObject.DigestCode);
			db.AddInParameter(cmd, "analysisCode", DbType.String, domainObject.AnalysisCode);
			db.AddInParameter(cmd, "elementSymbol", DbType.String, domainObject.ElementSymbol);
			db.AddInParameter(cmd, "unitID", DbType.Int32, domainObject.UnitID);
			db.AddInParameter(cmd, "equationID", DbType.Int32, domainObject.EquationID);
			db.AddInParameter(cmd, "elementName", DbType.String, domainObject.ElementName);
			// Boolean criteria have three values: null, true or false. A search can therefore
			// leave Reported unset instead of forcing a match on false.
			db.AddInParameter(cmd, "reported", DbType.Boolean, domainObject.Reported);
			db.AddInParameter(cmd, "detectionLimit", DbType.String, domainObject.DetectionLimit);
			db.AddInParameter(cmd, "resultIncrement", DbType.String, domainObject.ResultIncrement);
			db.AddInParameter(cmd, "significantFigure", DbType.Int32, domainObject.SignificantFigure);
			db.AddInParameter(cmd, "printWorkSheet", DbType.Boolean, domainObject.PrintWorkSheet);
			db.AddInParameter(cmd, "weightColumn", DbType.String, domainObject.WeightColumn);
			db.AddInParameter(cmd, "allowNegatives", DbType.Boolean, domainObject.AllowNegatives);
			db.AddInParameter(cmd, "reportOrder", DbType.Int32, domainObject.ReportOrder);
			db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(cmd, "minDL", DbType.String, domainObject.MinDL);
			db.AddInParameter(cmd, "maxDL", DbType.String, domainObject.MaxDL);
			db.AddInParameter(cmd, "reportedName", DbType.String, domainObject.ReportedName);
			// Decimal criteria are sent as DbType.Decimal, with no precision or scale set on the
			// parameter.
			db.AddInParameter(cmd, "catchWeight", DbType.Decimal, domainObject.CatchWeight);
			db.AddInParameter(cmd, "rEquation", DbType.String, domainObject.REquation);
			db.AddInParameter(cmd, "triggerType", DbType.String, domainObject.TriggerType);
			db.AddInParameter(cmd, "targetElement", DbType.String, domainObject.TargetElement);
			db.AddInParameter(cmd, "triggerEquation", DbType.String, domainObject.TriggerEquation);
			db.AddInParameter(cmd, "minCatchWeight", DbType.Decimal, domainObject.MinCatchWeight);
			db.AddInParameter(cmd, "maxCatchWeight", DbType.Decimal, domainObject.MaxCatchWeight);
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			// SortBy is passed through as text exactly as the caller set it, with no check against
			// the column names.
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
			return cmd;
		}

		/// <summary>
		/// Matching is exact and case-sensitive. "schemeElementID" maps to "SchemeElementID", but
		/// "SchemeElementID" itself falls to the default and throws. The by-ID selection factory
		/// works the opposite way, because its parameter is PascalCase.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "schemeElementID": return "SchemeElementID";
				case "schemeID": return "SchemeID";
				case "locationID": return "LocationID";
				case "elementID": return "ElementID";
				case "digestCode": return "DigestCode";
				case "analysisCode": return "AnalysisCode";
				case "elementSymbol": return "ElementSymbol";
				case "unitID": return "UnitID";
				case "equationID": return "EquationID";
				case "elementName": return "ElementName";
				case "reported": return "Reported";
				case "detectionLimit": return "DetectionLimit";
				case "resultIncrement": return "ResultIncrement";
				case "significantFigure": return "SignificantFigure";
				case "printWorkSheet": return "PrintWorkSheet";
				case "weightColumn": return "WeightColumn";
				case "allowNegatives": return "AllowNegatives";
				case "reportOrder": return "ReportOrder";
				case "flags": return "Flags";
				case "active": return "Active";
				case "minDL": return "MinDL";
				case "maxDL": return "MaxDL";
				case "reportedName": return "ReportedName";
				case "catchWeight": return "CatchWeight";
				case "rEquation": return "REquation";
				case "triggerType": return "TriggerType";
				case "targetElement": return "TargetElement";
				case "triggerEquation": return "TriggerEquation";
				case "minCatchWeight": return "MinCatchWeight";
				case "maxCatchWeight": return "MaxCatchWeight";
				case "currentPage": return "CurrentPage";
				case "pageSize": return "PageSize";
				case "sortBy": return "SortBy";
				// The exception's message comes from GenericResources, and its ParamName is the
				// unmatched parameter name, which tells the caller which name has no case.
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
