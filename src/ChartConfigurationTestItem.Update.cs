/*
 * Turns a ChartConfigurationTestItem into a call to the UpdateChartConfigurationTestItem stored
 * procedure, and translates that procedure's parameter names back to entity property names.
 * ConstructUpdateCommand copies every property into a camelCase input parameter.
 * MapDbParameterToBusinessEntityProperty is the reverse lookup over exactly those names, so a
 * column that is added, renamed or removed must be changed in both methods together. The factory
 * holds no state. Each call builds a fresh command from the database object and entity it is
 * given, and returns it unexecuted for the caller to run.
 */
using System;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implements both the update-command contract and the name-mapper contract on one class with
	/// no fields, so calls on one instance never affect each other. The parameter names it emits
	/// and the names it maps stay side by side.
	/// </summary>
	internal class ChartConfigurationTestItemUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ChartConfigurationTestItem>
	{
		/// <summary>
		/// Empty constructor: the factory needs no setup before either method is called.
		/// </summary>
		public ChartConfigurationTestItemUpdateFactory()
		{
		}
		
		/// <summary>
		/// Builds the update command without opening a connection or executing anything. Nullable
		/// properties are tested before they are added, so a missing value still produces its
		/// parameter, only without a value. The procedure therefore gets the same set of named
		/// parameters whatever the entity holds.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, ChartConfigurationTestItem chartConfigurationTestItem)
		{
			// Only the procedure name is set here. Every parameter below is added by name, and
			// those names are the keys the mapper further down recognises.
			DbCommand command = db.GetStoredProcCommand("UpdateChartConfigurationTestItem");
			// The two identifiers are passed straight through with no null or HasValue check,
			// unlike the fields that follow. They go as Int64, the same width the read factories
			// use with GetInt64.
			db.AddInParameter(command, "chartConfigurationTestItemID", DbType.Int64, chartConfigurationTestItem.ChartConfigurationTestItemID);
			db.AddInParameter(command, "chartConfigurationID", DbType.Int64, chartConfigurationTestItem.ChartConfigurationID);
			// Reference-typed fields are tested with == null and nullable value fields with
			// HasValue. Either way the null branch uses the overload without a value. For example,
			// with DigestCode == null the command still carries a digestCode parameter, just with
			// nothing assigned.
			if (chartConfigurationTestItem.DigestCode == null) db.AddInParameter(command, "digestCode", DbType.String);
			else db.AddInParameter(command, "digestCode", DbType.String, chartConfigurationTestItem.DigestCode);
			if (chartConfigurationTestItem.ElementSymbol == null) db.AddInParameter(command, "elementSymbol", DbType.String);
			else db.AddInParameter(command, "elementSymbol", DbType.String, chartConfigurationTestItem.ElementSymbol);
			// UnitID is sent as Int32. When it has a value, the nullable is passed as an object
			// and boxes to its int, so UnitID = 7 yields unitID = 7.
			if (!chartConfigurationTestItem.UnitID.HasValue) db.AddInParameter(command, "unitID", DbType.Int32);
			else db.AddInParameter(command, "unitID", DbType.Int32, chartConfigurationTestItem.UnitID);
			if (chartConfigurationTestItem.ARV == null) db.AddInParameter(command, "aRV", DbType.String);
			else db.AddInParameter(command, "aRV", DbType.String, chartConfigurationTestItem.ARV);
			if (chartConfigurationTestItem.DisplayFormat == null) db.AddInParameter(command, "displayFormat", DbType.String);
			else db.AddInParameter(command, "displayFormat", DbType.String, chartConfigurationTestItem.DisplayFormat);
			if (chartConfigurationTestItem.CenterLimitValue == null) db.AddInParameter(command, "centerLimitValue", DbType.String);
			else db.AddInParameter(command, "centerLimitValue", DbType.String, chartConfigurationTestItem.CenterLimitValue);
			if (chartConfigurationTestItem.SigmaValue == null) db.AddInParameter(command, "sigmaValue", DbType.String);
			else db.AddInParameter(command, "sigmaValue", DbType.String, chartConfigurationTestItem.SigmaValue);
			if (chartConfigurationTestItem.WarningLimit1 == null) db.AddInParameter(command, "warningLimit1", DbType.String);
			else db.AddInParameter(command, "warningLimit1", DbType.String, chartConfigurationTestItem.WarningLimit1);
			if (chartConfigurationTestItem.WarningLimit2 == null) db.AddInParameter(command, "warningLimit2", DbType.String);
			else db.AddInParameter(command, "warningLimit2", DbType.String, chartConfigurationTestItem.WarningLimit2);
			if (chartConfigurationTestItem.ControlLimit1 == null) db.AddInParameter(command, "controlLimit1", DbType.String);
			else db.AddInParameter(command, "controlLimit1", DbType.String, chartConfigurationTestItem.ControlLimit1);
			if (chartConfigurationTestItem.ControlLimit2 == null) db.AddInParameter(command, "controlLimit2", DbType.String);
			else db.AddInParameter(command, "controlLimit2", DbType.String, chartConfigurationTestItem.ControlLimit2);
			if (chartConfigurationTestItem.ChartValue == null) db.AddInParameter(command, "chartValue", DbType.String);
			else db.AddInParameter(command, "chartValue", DbType.String, chartConfigurationTestItem.ChartValue);
			if (chartConfigurationTestItem.TransformationExpression == null) db.AddInParameter(command, "transformationExpression", DbType.String);
			else db.AddInParameter(command, "transformationExpression", DbType.String, chartConfigurationTestItem.TransformationExpression);
			// The parameter is spelled ewFactor while the property is EWFactor, and the mapper
			// depends on this exact spelling.
			if (chartConfigurationTestItem.EWFactor == null) db.AddInParameter(command, "ewFactor", DbType.String);
			else db.AddInParameter(command, "ewFactor", DbType.String, chartConfigurationTestItem.EWFactor);
			if (!chartConfigurationTestItem.StandardID.HasValue) db.AddInParameter(command, "standardID", DbType.Int32);
			else db.AddInParameter(command, "standardID", DbType.Int32, chartConfigurationTestItem.StandardID);
			if (chartConfigurationTestItem.Repeatability == null) db.AddInParameter(command, "repeatability", DbType.String);
			else db.AddInParameter(command, "repeatability", DbType.String, chartConfigurationTestItem.Repeatability);
			if (chartConfigurationTestItem.Reproducibility == null) db.AddInParameter(command, "reproducibility", DbType.String);
			else db.AddInParameter(command, "reproducibility", DbType.String, chartConfigurationTestItem.Reproducibility);
			if (chartConfigurationTestItem.LabSigma == null) db.AddInParameter(command, "labSigma", DbType.String);
			else db.AddInParameter(command, "labSigma", DbType.String, chartConfigurationTestItem.LabSigma);
			if (chartConfigurationTestItem.LabSigmaDeterminationLevel == null) db.AddInParameter(command, "labSigmaDeterminationLevel", DbType.String);
			else db.AddInParameter(command, "labSigmaDeterminationLevel", DbType.String, chartConfigurationTestItem.LabSigmaDeterminationLevel);
			if (chartConfigurationTestItem.RatDeterminationLevel == null) db.AddInParameter(command, "ratDeterminationLevel", DbType.String);
			else db.AddInParameter(command, "ratDeterminationLevel", DbType.String, chartConfigurationTestItem.RatDeterminationLevel);
			if (chartConfigurationTestItem.ToleranceLimit1 == null) db.AddInParameter(command, "toleranceLimit1", DbType.String);
			else db.AddInParameter(command, "toleranceLimit1", DbType.String, chartConfigurationTestItem.ToleranceLimit1);
			if (chartConfigurationTestItem.ToleranceLimit2 == null) db.AddInParameter(command, "toleranceLimit2", DbType.String);
			else db.AddInParameter(command, "toleranceLimit2", DbType.String, chartConfigurationTestItem.ToleranceLimit2);
			if (chartConfigurationTestItem.AlphaTCritical == null) db.AddInParameter(command, "alphaTCritical", DbType.String);
			else db.AddInParameter(command, "alphaTCritical", DbType.String, chartConfigurationTestItem.AlphaTCritical);
			if (chartConfigurationTestItem.AlphaFCritical == null) db.AddInParameter(command, "alphaFCritical", DbType.String);
			else db.AddInParameter(command, "alphaFCritical", DbType.String, chartConfigurationTestItem.AlphaFCritical);
			if (chartConfigurationTestItem.ReportedName == null) db.AddInParameter(command, "reportedName", DbType.String);
			else db.AddInParameter(command, "reportedName", DbType.String, chartConfigurationTestItem.ReportedName);
			// Likewise stdError here maps to the property STDError, not StdError.
			if (chartConfigurationTestItem.STDError == null) db.AddInParameter(command, "stdError", DbType.String);
			else db.AddInParameter(command, "stdError", DbType.String, chartConfigurationTestItem.STDError);
			// Active is sent as Boolean and Flags below as Int32. A null Active gives an active
			// parameter with no value; it is not sent as false.
			if (!chartConfigurationTestItem.Active.HasValue) db.AddInParameter(command, "active", DbType.Boolean);
			else db.AddInParameter(command, "active", DbType.Boolean, chartConfigurationTestItem.Active);
			if (!chartConfigurationTestItem.Flags.HasValue) db.AddInParameter(command, "flags", DbType.Int32);
			else db.AddInParameter(command, "flags", DbType.Int32, chartConfigurationTestItem.Flags);
			if (!chartConfigurationTestItem.ControlStrategyID.HasValue) db.AddInParameter(command, "controlStrategyID", DbType.Int32);
			else db.AddInParameter(command, "controlStrategyID", DbType.Int32, chartConfigurationTestItem.ControlStrategyID);
			if (chartConfigurationTestItem.OptionConfig == null) db.AddInParameter(command, "optionConfig", DbType.String);
			else db.AddInParameter(command, "optionConfig", DbType.String, chartConfigurationTestItem.OptionConfig);
			if (chartConfigurationTestItem.RuleConfig == null) db.AddInParameter(command, "ruleConfig", DbType.String);
			else db.AddInParameter(command, "ruleConfig", DbType.String, chartConfigurationTestItem.RuleConfig);
			if (chartConfigurationTestItem.PrecisionParameterConfig == null) db.AddInParameter(command, "precisionParameterConfig", DbType.String);
			else db.AddInParameter(command, "precisionParameterConfig", DbType.String, chartConfigurationTestItem.PrecisionParameterConfig);
			// Sequence goes as Int16, the same width the read factories use with GetInt16.
			if (!chartConfigurationTestItem.Sequence.HasValue) db.AddInParameter(command, "sequence", DbType.Int16);
			else db.AddInParameter(command, "sequence", DbType.Int16, chartConfigurationTestItem.Sequence);
			// The audit fields, the creation ones included, are sent on every update. What the
			// procedure does with createdBy and createdOn is decided inside it, not here.
			if (chartConfigurationTestItem.CreatedBy == null) db.AddInParameter(command, "createdBy", DbType.String);
			else db.AddInParameter(command, "createdBy", DbType.String, chartConfigurationTestItem.CreatedBy);
			if (!chartConfigurationTestItem.CreatedOn.HasValue) db.AddInParameter(command, "createdOn", DbType.DateTime);
			else db.AddInParameter(command, "createdOn", DbType.DateTime, chartConfigurationTestItem.CreatedOn);
			if (chartConfigurationTestItem.LastUpdatedBy == null) db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			else db.AddInParameter(command, "lastUpdatedBy", DbType.String, chartConfigurationTestItem.LastUpdatedBy);
			if (!chartConfigurationTestItem.LastUpdatedOn.HasValue) db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			else db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, chartConfigurationTestItem.LastUpdatedOn);
			// The command is returned unexecuted, and the caller owns it, including running and
			// disposing it.
			return command;
		}
		/// <summary>
		/// Reverse lookup from an update parameter name to the entity property it carries. The
		/// string switch compares ordinally and case-sensitively, so "ewFactor" returns "EWFactor",
		/// while "EWFactor" or "EwFactor" falls to the default and throws.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Each name that ConstructUpdateCommand adds has a case here. The property names are
			// listed rather than derived, because upper-casing the first letter would turn
			// ewFactor into EwFactor and stdError into StdError instead of EWFactor and STDError.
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
				case "ewFactor":
					return "EWFactor";
				case "standardID":
					return "StandardID";
				case "repeatability":
					return "Repeatability";
				case "reproducibility":
					return "Reproducibility";
				case "labSigma":
					return "LabSigma";
				case "labSigmaDeterminationLevel":
					return "LabSigmaDeterminationLevel";
				case "ratDeterminationLevel":
					return "RatDeterminationLevel";
				case "toleranceLimit1":
					return "ToleranceLimit1";
				case "toleranceLimit2":
					return "ToleranceLimit2";
				case "alphaTCritical":
					return "AlphaTCritical";
				case "alphaFCritical":
					return "AlphaFCritical";
				case "reportedName":
					return "ReportedName";
				case "stdError":
					return "STDError";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "controlStrategyID":
					return "ControlStrategyID";
				case "optionConfig":
					return "OptionConfig";
				case "ruleConfig":
					return "RuleConfig";
				case "precisionParameterConfig":
					return "PrecisionParameterConfig";
				case "sequence":
					return "Sequence";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				default:
					// Any unlisted name throws ArgumentException with the unknown name as its
					// parameter name. string.Format gets no arguments here, so the message is the
					// resource text as it stands.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
