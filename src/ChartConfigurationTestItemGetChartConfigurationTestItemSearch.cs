/*
 * Supports a paged, filtered search over chart configuration test items. A caller fills a
 * GetChartConfigurationTestItemSearchIdentity with filter values, a page number, a page size and
 * sort text. GetChartConfigurationTestItemSearchSelectionFactory turns that identity into a
 * GetChartConfigurationTestItemSearch stored-procedure command.
 * GetChartConfigurationTestItemSearchFactory turns each row of the result into a
 * ChartConfigurationTestItem. The rows carry far more columns than the identity has filters, so
 * the filter shape and the row shape are separate contracts with the stored procedure.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Keeps no state between calls, so one instance can map every row of a result set.
	/// </summary>
	internal class GetChartConfigurationTestItemSearchFactory : IDomainObjectFactory<ChartConfigurationTestItem> 
	{
		/// <summary>
		/// Reads only the reader's current row and never calls Read, so the caller must position
		/// the reader first. Columns are looked up by name, so their order in the result does not
		/// matter, but every name below must be present.
		/// </summary>
		public ChartConfigurationTestItem Construct(IDataReader reader)
		{
			/* construct the domain object */
			ChartConfigurationTestItem chartConfigurationTestItem = new ChartConfigurationTestItem();
			
			// GetOrdinal throws IndexOutOfRangeException when the named column is absent. If the
			// procedure drops RCount or any later column, every row fails, not just that one
			// property.
			int ordinal = reader.GetOrdinal("RCount");
			// A NULL column skips the assignment and leaves the property as the new
			// ChartConfigurationTestItem set it. The typed getters cannot read NULL, which is why
			// each read is guarded this way.
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.RCount = reader.GetInt32(ordinal);
			}
			
			// Both keys are read with GetInt64 and UnitID with GetInt32. Each typed getter in this
			// method has to match the type of the column the procedure returns.
			ordinal = reader.GetOrdinal("ChartConfigurationTestItemID");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.ChartConfigurationTestItemID = reader.GetInt64(ordinal);
			}
			
			ordinal = reader.GetOrdinal("ChartConfigurationID");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.ChartConfigurationID = reader.GetInt64(ordinal);
			}
			
			ordinal = reader.GetOrdinal("DigestCode");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.DigestCode = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("ElementSymbol");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.ElementSymbol = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("UnitID");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.UnitID = reader.GetInt32(ordinal);
			}
			
			// ARV and the measurement fields below, such as limits, sigma values and factors, are
			// read as strings. Any numeric parsing happens outside this mapper.
			ordinal = reader.GetOrdinal("ARV");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.ARV = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("DisplayFormat");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.DisplayFormat = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("CenterLimitValue");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.CenterLimitValue = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("SigmaValue");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.SigmaValue = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("WarningLimit1");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.WarningLimit1 = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("WarningLimit2");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.WarningLimit2 = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("ControlLimit1");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.ControlLimit1 = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("ControlLimit2");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.ControlLimit2 = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("ChartValue");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.ChartValue = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("TransformationExpression");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.TransformationExpression = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("EWFactor");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.EWFactor = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("StandardID");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.StandardID = reader.GetInt32(ordinal);
			}
			
			ordinal = reader.GetOrdinal("Repeatability");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.Repeatability = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("Reproducibility");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.Reproducibility = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("LabSigma");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.LabSigma = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("LabSigmaDeterminationLevel");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.LabSigmaDeterminationLevel = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("RatDeterminationLevel");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.RatDeterminationLevel = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("ToleranceLimit1");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.ToleranceLimit1 = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("ToleranceLimit2");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.ToleranceLimit2 = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("AlphaTCritical");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.AlphaTCritical = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("AlphaFCritical");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.AlphaFCritical = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("ReportedName");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.ReportedName = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("STDError");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.STDError = reader.GetString(ordinal);
			}
			
			// Active is the only column read with GetBoolean.
			ordinal = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.Active = reader.GetBoolean(ordinal);
			}
			
			ordinal = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.Flags = reader.GetInt32(ordinal);
			}
			
			ordinal = reader.GetOrdinal("ControlStrategyID");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.ControlStrategyID = reader.GetInt32(ordinal);
			}
			
			ordinal = reader.GetOrdinal("OptionConfig");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.OptionConfig = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("RuleConfig");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.RuleConfig = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("PrecisionParameterConfig");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.PrecisionParameterConfig = reader.GetString(ordinal);
			}
			
			// Sequence is the only column read with GetInt16, so it needs a 16-bit integer column.
			ordinal = reader.GetOrdinal("Sequence");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.Sequence = reader.GetInt16(ordinal);
			}
			
			ordinal = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.CreatedBy = reader.GetString(ordinal);
			}
			
			// CreatedOn and LastUpdatedOn are copied as DateTime values exactly as the reader
			// returns them; no time-zone conversion is applied here.
			ordinal = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.CreatedOn = reader.GetDateTime(ordinal);
			}
			
			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.LastUpdatedBy = reader.GetString(ordinal);
			}
			
			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.LastUpdatedOn = reader.GetDateTime(ordinal);
			}
			
			// Each call returns a new object; nothing is cached or shared between rows.
			return chartConfigurationTestItem;
		}
	}

	/// <summary>
	/// A plain carrier of search arguments: filters on test-item fields, plus paging and sort
	/// values. It does no validation, so null, zero or negative page values reach the stored
	/// procedure unchanged.
	/// </summary>
	internal class GetChartConfigurationTestItemSearchIdentity
	{                
	    /// <summary>
	    /// Each argument is stored exactly as given, and aRV feeds the ARV property. Arguments left
	    /// null stay null and are passed on that way by the selection factory.
	    /// </summary>
	    public GetChartConfigurationTestItemSearchIdentity(Nullable<Int64> chartConfigurationTestItemID, Nullable<Int64> chartConfigurationID, String digestCode, String elementSymbol, Nullable<Int32> unitID, String aRV, String displayFormat, String centerLimitValue, String sigmaValue, String warningLimit1, String warningLimit2, String controlLimit1, String controlLimit2, String chartValue, String transformationExpression, Nullable<Boolean> active, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
		{
			this.ChartConfigurationTestItemID = chartConfigurationTestItemID;
			this.ChartConfigurationID = chartConfigurationID;
			this.DigestCode = digestCode;
			this.ElementSymbol = elementSymbol;
			this.UnitID = unitID;
			this.ARV = aRV;
			this.DisplayFormat = displayFormat;
			this.CenterLimitValue = centerLimitValue;
			this.SigmaValue = sigmaValue;
			this.WarningLimit1 = warningLimit1;
			this.WarningLimit2 = warningLimit2;
			this.ControlLimit1 = controlLimit1;
			this.ControlLimit2 = controlLimit2;
			this.ChartValue = chartValue;
			this.TransformationExpression = transformationExpression;
			this.Active = active;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

		public Nullable<Int64> ChartConfigurationTestItemID { get; set; }
		public Nullable<Int64> ChartConfigurationID { get; set; }
		public String DigestCode { get; set; }
		public String ElementSymbol { get; set; }
		public Nullable<Int32> UnitID { get; set; }
		public String ARV { get; set; }
		public String DisplayFormat { get; set; }
		public String CenterLimitValue { get; set; }
		public String SigmaValue { get; set; }
		public String WarningLimit1 { get; set; }
		public String WarningLimit2 { get; set; }
		public String ControlLimit1 { get; set; }
		public String ControlLimit2 { get; set; }
		public String ChartValue { get; set; }
		public String TransformationExpression { get; set; }
		public Nullable<Boolean> Active { get; set; }
		public Nullable<Int32> CurrentPage { get; set; }
		public Nullable<Int32> PageSize { get; set; }
		public String SortBy { get; set; }
	}

	/// <summary>
	/// Builds the search command from an identity and maps its parameter names back to identity
	/// property names. The class has no fields and keeps no state.
	/// </summary>
	internal sealed class GetChartConfigurationTestItemSearchSelectionFactory: ISelectionFactory<GetChartConfigurationTestItemSearchIdentity>, IDbToBusinessEntityNameMapper
	{ 
	    /// <summary>
	    /// Unlike the insert factory, each value goes straight to AddInParameter with no null
	    /// branch. A Nullable without a value boxes to null, so an unset filter reaches its
	    /// parameter as null, and the stored procedure decides what that means.
	    /// </summary>
	    public DbCommand ConstructSelectCommand(Database db, GetChartConfigurationTestItemSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetChartConfigurationTestItemSearch");

			// Parameter names are camel case and must stay in step with the cases in
			// MapDbParameterToBusinessEntityProperty below.
			db.AddInParameter(dbCommand, "chartConfigurationTestItemID", System.Data.DbType.Int64, domainObject.ChartConfigurationTestItemID);
			db.AddInParameter(dbCommand, "chartConfigurationID", System.Data.DbType.Int64, domainObject.ChartConfigurationID);
			db.AddInParameter(dbCommand, "digestCode", System.Data.DbType.String, domainObject.DigestCode);
			db.AddInParameter(dbCommand, "elementSymbol", System.Data.DbType.String, domainObject.ElementSymbol);
			db.AddInParameter(dbCommand, "unitID", System.Data.DbType.Int32, domainObject.UnitID);
			db.AddInParameter(dbCommand, "aRV", System.Data.DbType.String, domainObject.ARV);
			db.AddInParameter(dbCommand, "displayFormat", System.Data.DbType.String, domainObject.DisplayFormat);
			db.AddInParameter(dbCommand, "centerLimitValue", System.Data.DbType.String, domainObject.CenterLimitValue);
			db.AddInParameter(dbCommand, "sigmaValue", System.Data.DbType.String, domainObject.SigmaValue);
			db.AddInParameter(dbCommand, "warningLimit1", System.Data.DbType.String, domainObject.WarningLimit1);
			db.AddInParameter(dbCommand, "warningLimit2", System.Data.DbType.String, domainObject.WarningLimit2);
			db.AddInParameter(dbCommand, "controlLimit1", System.Data.DbType.String, domainObject.ControlLimit1);
			db.AddInParameter(dbCommand, "controlLimit2", System.Data.DbType.String, domainObject.ControlLimit2);
			db.AddInParameter(dbCommand, "chartValue", System.Data.DbType.String, domainObject.ChartValue);
			db.AddInParameter(dbCommand, "transformationExpression", System.Data.DbType.String, domainObject.TransformationExpression);
			db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, domainObject.Active);
			// Paging travels as ordinary parameters. How currentPage and pageSize select rows,
			// including whether the first page is 0 or 1, is decided by the stored procedure, not
			// here.
			db.AddInParameter(dbCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			// sortBy is passed through as free text with no checking in this code.
			db.AddInParameter(dbCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);

			return dbCommand;
		}
		/// <summary>
		/// Matches each camel-case parameter name exactly, with case sensitivity, and returns the
		/// PascalCase identity property name.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			switch (dbParameter)
            {
				case "chartConfigurationTestItemID":
					return "ChartConfigurationTestItemID";
				case "chartConfigurationID":
					return "ChartConfigurationID";
				case "digestCode":
					return "DigestCode";
				case "elementSymbol":
					return "ElementSymbol";
				case "unitID":
					return "UnitID";
				case "aRV":
					return "ARV";
				case "displayFormat":
					return "DisplayFormat";
				case "centerLimitValue":
					return "CenterLimitValue";
				case "sigmaValue":
					return "SigmaValue";
				case "warningLimit1":
					return "WarningLimit1";
				case "warningLimit2":
					return "WarningLimit2";
				case "controlLimit1":
					return "ControlLimit1";
				case "controlLimit2":
					return "ControlLimit2";
				case "chartValue":
					return "ChartValue";
				case "transformationExpression":
					return "TransformationExpression";
				case "standardID":
					return "StandardID";
				case "active":
					return "Active";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
			default:
				// Any other name throws ArgumentException with the resource message, and the name
				// is given as ParamName.
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
