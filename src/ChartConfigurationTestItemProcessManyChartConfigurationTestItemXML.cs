/*
 * Passes one XML string to the ProcessManyChartConfigurationTestItemXML stored procedure and maps
 * each row it returns to a ChartConfigurationTestItem.
 * ProcessManyChartConfigurationTestItemXMLSelectionFactory wraps the string in the command as a
 * single parameter. ProcessManyChartConfigurationTestItemXMLFactory maps the result rows. That row
 * mapping reads the same named columns as the search mapper, except RCount, and adds
 * ActionRequired.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Keeps no state, so one instance can map every row the procedure returns.
	/// </summary>
	internal class ProcessManyChartConfigurationTestItemXMLFactory : IDomainObjectFactory<ChartConfigurationTestItem> 
	{
		/// <summary>
		/// Maps the reader's current row without advancing it. Each column is found by name, and a
		/// NULL skips the assignment, leaving the property as constructed. A missing column makes
		/// GetOrdinal throw IndexOutOfRangeException.
		/// </summary>
		public ChartConfigurationTestItem Construct(IDataReader reader)
		{
			/* construct the domain object */
			ChartConfigurationTestItem chartConfigurationTestItem = new ChartConfigurationTestItem();
			
			// Both keys are read as 64-bit integers. Each typed getter below must match the type
			// of the column the procedure returns.
			int ordinal = reader.GetOrdinal("ChartConfigurationTestItemID");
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
			
			// ARV and the other measurement values, such as limits and sigma, stay strings;
			// nothing in this mapper parses them.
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
			
			// Sequence is read as a 16-bit integer, the only GetInt16 read in this method.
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
			
			// Only this mapper reads ActionRequired, not the search mapper, so this procedure's
			// result must include that column. Its text is copied unchanged.
			ordinal = reader.GetOrdinal("ActionRequired");
			if(!reader.IsDBNull(ordinal))
			{
				chartConfigurationTestItem.ActionRequired = reader.GetString(ordinal);
			}
			
			// Each call creates a new entity; nothing is shared between rows.
			return chartConfigurationTestItem;
		}
	}

    /// <summary>
    /// The selection argument is the raw XML string itself, not an identity object.
    /// </summary>
    internal sealed class ProcessManyChartConfigurationTestItemXMLSelectionFactory: ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
		/// The string is not parsed or checked here. Null, empty or malformed XML goes to the
		/// procedure as given, and any rejection comes from the database when the command runs.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, String itemXML)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyChartConfigurationTestItemXML");

			// DbType.String carries the whole document as one variable-length Unicode text
			// parameter, and no length limit is set here.
			db.AddInParameter(dbCommand, "XML", System.Data.DbType.String, itemXML);

			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "XML":
					return "XML";
				default:
					// Unlike the other mappers, the unknown name becomes the exception message
					// rather than the parameter name, and no resource text is used.
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
