/*
 * Builds one ChartConfigurationTestItem from the current row of a data reader. Each column is
 * looked up by name and checked for NULL, then read with a typed getter into the matching
 * property. A NULL column leaves its property as the new object already has it. The factory keeps
 * no state and never moves the reader, so the caller advances the reader itself and calls
 * Construct once per row.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Row-to-entity factory with no fields. Nothing is cached between calls, so every column
	/// ordinal is looked up again for each row.
	/// </summary>
	internal class GetAllFromChartConfigurationTestItemFactory : IDomainObjectFactory<ChartConfigurationTestItem>
	{
		/// <summary>
		/// Reads only the row the reader is on now. Every column named below must exist in the
		/// result set, because GetOrdinal runs for each one before its NULL check. Column order in
		/// the result does not matter, since each column is found by name.
		/// </summary>
		public ChartConfigurationTestItem Construct(IDataReader reader)
		{
			// A fresh entity per row, so a NULL column leaves whatever default the entity itself
			// gives that property.
			ChartConfigurationTestItem chartConfigurationTestItem = new ChartConfigurationTestItem();
			int chartConfigurationTestItemIDColumnIndex = reader.GetOrdinal("ChartConfigurationTestItemID");
			// IsDBNull guards each typed getter, because calling GetInt64 or GetString on a NULL
			// column throws instead of returning null.
			if (!reader.IsDBNull(chartConfigurationTestItemIDColumnIndex))
				chartConfigurationTestItem.ChartConfigurationTestItemID = reader.GetInt64(chartConfigurationTestItemIDColumnIndex);
			int chartConfigurationIDColumnIndex = reader.GetOrdinal("ChartConfigurationID");
			if (!reader.IsDBNull(chartConfigurationIDColumnIndex))
				chartConfigurationTestItem.ChartConfigurationID = reader.GetInt64(chartConfigurationIDColumnIndex);
			int digestCodeColumnIndex = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(digestCodeColumnIndex))
				chartConfigurationTestItem.DigestCode = reader.GetString(digestCodeColumnIndex);
			int elementSymbolColumnIndex = reader.GetOrdinal("ElementSymbol");
			if (!reader.IsDBNull(elementSymbolColumnIndex))
				chartConfigurationTestItem.ElementSymbol = reader.GetString(elementSymbolColumnIndex);
			// UnitID is read with GetInt32, and the reader is not asked to convert. The column's
			// type must therefore match the getter used for it, here and for every other field.
			int unitIDColumnIndex = reader.GetOrdinal("UnitID");
			if (!reader.IsDBNull(unitIDColumnIndex))
				chartConfigurationTestItem.UnitID = reader.GetInt32(unitIDColumnIndex);
			int aRVColumnIndex = reader.GetOrdinal("ARV");
			if (!reader.IsDBNull(aRVColumnIndex))
				chartConfigurationTestItem.ARV = reader.GetString(aRVColumnIndex);
			int displayFormatColumnIndex = reader.GetOrdinal("DisplayFormat");
			if (!reader.IsDBNull(displayFormatColumnIndex))
				chartConfigurationTestItem.DisplayFormat = reader.GetString(displayFormatColumnIndex);
			int centerLimitValueColumnIndex = reader.GetOrdinal("CenterLimitValue");
			if (!reader.IsDBNull(centerLimitValueColumnIndex))
				chartConfigurationTestItem.CenterLimitValue = reader.GetString(centerLimitValueColumnIndex);
			int sigmaValueColumnIndex = reader.GetOrdinal("SigmaValue");
			if (!reader.IsDBNull(sigmaValueColumnIndex))
				chartConfigurationTestItem.SigmaValue = reader.GetString(sigmaValueColumnIndex);
			int warningLimit1ColumnIndex = reader.GetOrdinal("WarningLimit1");
			if (!reader.IsDBNull(warningLimit1ColumnIndex))
				chartConfigurationTestItem.WarningLimit1 = reader.GetString(warningLimit1ColumnIndex);
			int warningLimit2ColumnIndex = reader.GetOrdinal("WarningLimit2");
			if (!reader.IsDBNull(warningLimit2ColumnIndex))
				chartConfigurationTestItem.WarningLimit2 = reader.GetString(warningLimit2ColumnIndex);
			int controlLimit1ColumnIndex = reader.GetOrdinal("ControlLimit1");
			if (!reader.IsDBNull(controlLimit1ColumnIndex))
				chartConfigurationTestItem.ControlLimit1 = reader.GetString(controlLimit1ColumnIndex);
			int controlLimit2ColumnIndex = reader.GetOrdinal("ControlLimit2");
			if (!reader.IsDBNull(controlLimit2ColumnIndex))
				chartConfigurationTestItem.ControlLimit2 = reader.GetString(controlLimit2ColumnIndex);
			int chartValueColumnIndex = reader.GetOrdinal("ChartValue");
			if (!reader.IsDBNull(chartValueColumnIndex))
				chartConfigurationTestItem.ChartValue = reader.GetString(chartValueColumnIndex);
			int transformationExpressionColumnIndex = reader.GetOrdinal("TransformationExpression");
			if (!reader.IsDBNull(transformationExpressionColumnIndex))
				chartConfigurationTestItem.TransformationExpression = reader.GetString(transformationExpressionColumnIndex);
			int eWFactorColumnIndex = reader.GetOrdinal("EWFactor");
			if (!reader.IsDBNull(eWFactorColumnIndex))
				chartConfigurationTestItem.EWFactor = reader.GetString(eWFactorColumnIndex);
			int standardIDColumnIndex = reader.GetOrdinal("StandardID");
			if (!reader.IsDBNull(standardIDColumnIndex))
				chartConfigurationTestItem.StandardID = reader.GetInt32(standardIDColumnIndex);
			int repeatabilityColumnIndex = reader.GetOrdinal("Repeatability");
			if (!reader.IsDBNull(repeatabilityColumnIndex))
				chartConfigurationTestItem.Repeatability = reader.GetString(repeatabilityColumnIndex);
			int reproducibilityColumnIndex = reader.GetOrdinal("Reproducibility");
			if (!reader.IsDBNull(reproducibilityColumnIndex))
				chartConfigurationTestItem.Reproducibility = reader.GetString(reproducibilityColumnIndex);
			int labSigmaColumnIndex = reader.GetOrdinal("LabSigma");
			if (!reader.IsDBNull(labSigmaColumnIndex))
				chartConfigurationTestItem.LabSigma = reader.GetString(labSigmaColumnIndex);
			int labSigmaDeterminationLevelColumnIndex = reader.GetOrdinal("LabSigmaDeterminationLevel");
			if (!reader.IsDBNull(labSigmaDeterminationLevelColumnIndex))
				chartConfigurationTestItem.LabSigmaDeterminationLevel = reader.GetString(labSigmaDeterminationLevelColumnIndex);
			int ratDeterminationLevelColumnIndex = reader.GetOrdinal("RatDeterminationLevel");
			if (!reader.IsDBNull(ratDeterminationLevelColumnIndex))
				chartConfigurationTestItem.RatDeterminationLevel = reader.GetString(ratDeterminationLevelColumnIndex);
			int toleranceLimit1ColumnIndex = reader.GetOrdinal("ToleranceLimit1");
			if (!reader.IsDBNull(toleranceLimit1ColumnIndex))
				chartConfigurationTestItem.ToleranceLimit1 = reader.GetString(toleranceLimit1ColumnIndex);
			int toleranceLimit2ColumnIndex = reader.GetOrdinal("ToleranceLimit2");
			if (!reader.IsDBNull(toleranceLimit2ColumnIndex))
				chartConfigurationTestItem.ToleranceLimit2 = reader.GetString(toleranceLimit2ColumnIndex);
			int alphaTCriticalColumnIndex = reader.GetOrdinal("AlphaTCritical");
			if (!reader.IsDBNull(alphaTCriticalColumnIndex))
				chartConfigurationTestItem.AlphaTCritical = reader.GetString(alphaTCriticalColumnIndex);
			int alphaFCriticalColumnIndex = reader.GetOrdinal("AlphaFCritical");
			if (!reader.IsDBNull(alphaFCriticalColumnIndex))
				chartConfigurationTestItem.AlphaFCritical = reader.GetString(alphaFCriticalColumnIndex);
			int reportedNameColumnIndex = reader.GetOrdinal("ReportedName");
			if (!reader.IsDBNull(reportedNameColumnIndex))
				chartConfigurationTestItem.ReportedName = reader.GetString(reportedNameColumnIndex);
			// The column and the property are both spelled STDError; only the update parameter
			// uses stdError.
			int sTDErrorColumnIndex = reader.GetOrdinal("STDError");
			if (!reader.IsDBNull(sTDErrorColumnIndex))
				chartConfigurationTestItem.STDError = reader.GetString(sTDErrorColumnIndex);
			// Active comes back through GetBoolean and Flags through GetInt32, matching the
			// Boolean and Int32 types the update command sends for them.
			int activeColumnIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeColumnIndex))
				chartConfigurationTestItem.Active = reader.GetBoolean(activeColumnIndex);
			int flagsColumnIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsColumnIndex))
				chartConfigurationTestItem.Flags = reader.GetInt32(flagsColumnIndex);
			int controlStrategyIDColumnIndex = reader.GetOrdinal("ControlStrategyID");
			if (!reader.IsDBNull(controlStrategyIDColumnIndex))
				chartConfigurationTestItem.ControlStrategyID = reader.GetInt32(controlStrategyIDColumnIndex);
			int optionConfigColumnIndex = reader.GetOrdinal("OptionConfig");
			if (!reader.IsDBNull(optionConfigColumnIndex))
				chartConfigurationTestItem.OptionConfig = reader.GetString(optionConfigColumnIndex);
			int ruleConfigColumnIndex = reader.GetOrdinal("RuleConfig");
			if (!reader.IsDBNull(ruleConfigColumnIndex))
				chartConfigurationTestItem.RuleConfig = reader.GetString(ruleConfigColumnIndex);
			int precisionParameterConfigColumnIndex = reader.GetOrdinal("PrecisionParameterConfig");
			if (!reader.IsDBNull(precisionParameterConfigColumnIndex))
				chartConfigurationTestItem.PrecisionParameterConfig = reader.GetString(precisionParameterConfigColumnIndex);
			// Sequence is read as a 16-bit integer, the same width the update command sends as
			// Int16.
			int sequenceColumnIndex = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull(sequenceColumnIndex))
				chartConfigurationTestItem.Sequence = reader.GetInt16(sequenceColumnIndex);
			int createdByColumnIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByColumnIndex))
				chartConfigurationTestItem.CreatedBy = reader.GetString(createdByColumnIndex);
			// CreatedOn and LastUpdatedOn are taken as the DateTime values the reader returns,
			// with no time-zone handling here.
			int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnColumnIndex))
				chartConfigurationTestItem.CreatedOn = reader.GetDateTime(createdOnColumnIndex);
			int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByColumnIndex))
				chartConfigurationTestItem.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);
			int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnColumnIndex))
				chartConfigurationTestItem.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);
			// The returned entity is neither tracked nor cached here, so each call hands the
			// caller a new instance.
			return chartConfigurationTestItem;
		}
	}
}
