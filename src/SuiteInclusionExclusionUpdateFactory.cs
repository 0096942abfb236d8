/*
 * Builds the UpdateSuiteInclusionExclusion command from an entity and maps the procedure's
 * parameter names back to property names for error reporting. The repository's Save creates one
 * instance per call and passes it to the base Save. On a SqlException it reuses the same instance
 * as HandleSqlException's mapper. Unlike the insert factory, this one sends the existing
 * SuiteInclusionExclusionID as an ordinary input and has no output parameter or key read-back.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Usings


    #endregion

    /// <summary>
    /// Holds only constants, so an instance carries no state between calls.
    /// </summary>
    internal class SuiteInclusionExclusionUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SuiteInclusionExclusion>
	{
		/// <summary>
		/// These constants double as the mapper's switch labels. They must match the literal
		/// parameter names in ConstructUpdateCommand character for character, because string switch
		/// cases compare case-sensitively.
		/// </summary>
		private const String SuiteInclusionExclusionIDParameterName = "suiteInclusionExclusionID";
		private const String PreFormedHeaderIDParameterName = "preFormedHeaderID";
		private const String BelongsToParameterName = "belongsTo";
		private const String SuiteIDParameterName = "suiteID";
		private const String LastUpdatedOnParameterName = "lastUpdatedOn";
		private const String LastUpdatedByParameterName = "lastUpdatedBy";
		private const String SpecTypeParameterName = "specType";
		private const String IsInclusionParameterName = "isInclusion";
		private const String JobIDParameterName = "jobID";
		private const String InvoiceGroupIDParameterName = "invoiceGroupID";
		private const String InvoiceBasisParameterName = "invoiceBasis";
		private const String ReportingUnitIDParameterName = "reportingUnitID";
		private const String TrialsParameterName = "trials";
		private const String ElementNameParameterName = "elementName";
		private const String PreFormedHeaderNameParameterName = "preFormedHeaderName";
		private const String InstructionParameterName = "instruction";
		private const String FlagsParameterName = "flags";

		public DbCommand ConstructUpdateCommand(Database db, SuiteInclusionExclusion suiteInclusionExclusion)
		{
			DbCommand cmd = db.GetStoredProcCommand("UpdateSuiteInclusionExclusion");
			// The key is added first and without the null branching used for the nullable
			// properties.
			db.AddInParameter(cmd, "suiteInclusionExclusionID", System.Data.DbType.Int32, suiteInclusionExclusion.SuiteInclusionExclusionID);
			// For each nullable property, a null uses the overload that declares the parameter
			// with no value, and any other value is passed along. For example, a null Instruction
			// still yields a String parameter named 'instruction', just with no value.
			if (suiteInclusionExclusion.PreFormedHeaderID == null)
			{
				db.AddInParameter(cmd, "preFormedHeaderID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "preFormedHeaderID", System.Data.DbType.Int32, suiteInclusionExclusion.PreFormedHeaderID);
			}
			if (suiteInclusionExclusion.BelongsTo == null)
			{
				db.AddInParameter(cmd, "belongsTo", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "belongsTo", System.Data.DbType.String, suiteInclusionExclusion.BelongsTo);
			}
			if (suiteInclusionExclusion.SuiteID == null)
			{
				db.AddInParameter(cmd, "suiteID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "suiteID", System.Data.DbType.Int32, suiteInclusionExclusion.SuiteID);
			}
			// LastUpdatedOn and LastUpdatedBy are sent as the entity holds them; this factory does
			// not set them itself.
			if (suiteInclusionExclusion.LastUpdatedOn == null)
			{
				db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, suiteInclusionExclusion.LastUpdatedOn);
			}
			if (suiteInclusionExclusion.LastUpdatedBy == null)
			{
				db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, suiteInclusionExclusion.LastUpdatedBy);
			}
			if (suiteInclusionExclusion.SpecType == null)
			{
				db.AddInParameter(cmd, "specType", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "specType", System.Data.DbType.String, suiteInclusionExclusion.SpecType);
			}
			if (suiteInclusionExclusion.IsInclusion == null)
			{
				db.AddInParameter(cmd, "isInclusion", System.Data.DbType.Boolean);
			}
			else
			{
				db.AddInParameter(cmd, "isInclusion", System.Data.DbType.Boolean, suiteInclusionExclusion.IsInclusion);
			}
			// As in the insert factory, JobID skips the null branching and is passed exactly as
			// the entity holds it.
			db.AddInParameter(cmd, "jobID", System.Data.DbType.Int64, suiteInclusionExclusion.JobID);
			if (suiteInclusionExclusion.InvoiceGroupID == null)
			{
				db.AddInParameter(cmd, "invoiceGroupID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "invoiceGroupID", System.Data.DbType.Int32, suiteInclusionExclusion.InvoiceGroupID);
			}
			if (suiteInclusionExclusion.InvoiceBasis == null)
			{
				db.AddInParameter(cmd, "invoiceBasis", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "invoiceBasis", System.Data.DbType.String, suiteInclusionExclusion.InvoiceBasis);
			}
			if (suiteInclusionExclusion.ReportingUnitID == null)
			{
				db.AddInParameter(cmd, "reportingUnitID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "reportingUnitID", System.Data.DbType.Int32, suiteInclusionExclusion.ReportingUnitID);
			}
			if (suiteInclusionExclusion.Trials == null)
			{
				db.AddInParameter(cmd, "trials", System.Data.DbType.Int16);
			}
			else
			{
				db.AddInParameter(cmd, "trials", System.Data.DbType.Int16, suiteInclusionExclusion.Trials);
			}
			if (suiteInclusionExclusion.ElementName == null)
			{
				db.AddInParameter(cmd, "elementName", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "elementName", System.Data.DbType.String, suiteInclusionExclusion.ElementName);
			}
			if (suiteInclusionExclusion.PreFormedHeaderName == null)
			{
				db.AddInParameter(cmd, "preFormedHeaderName", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "preFormedHeaderName", System.Data.DbType.String, suiteInclusionExclusion.PreFormedHeaderName);
			}
			if (suiteInclusionExclusion.Instruction == null)
			{
				db.AddInParameter(cmd, "instruction", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "instruction", System.Data.DbType.String, suiteInclusionExclusion.Instruction);
			}
			if (suiteInclusionExclusion.Flags == null)
			{
				db.AddInParameter(cmd, "flags", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "flags", System.Data.DbType.Int32, suiteInclusionExclusion.Flags);
			}

			// No output parameters are declared, so nothing is read back after the update runs.
			return cmd;
		}

		/// <summary>
		/// Uses the same names as the insert mapper; for example, 'reportingUnitID' becomes
		/// 'ReportingUnitID'. The result becomes the property name in
		/// RepositoryValidationException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case SuiteInclusionExclusionIDParameterName:
					return "SuiteInclusionExclusionID";
				case PreFormedHeaderIDParameterName:
					return "PreFormedHeaderID";
				case BelongsToParameterName:
					return "BelongsTo";
				case SuiteIDParameterName:
					return "SuiteID";
				case LastUpdatedOnParameterName:
					return "LastUpdatedOn";
				case LastUpdatedByParameterName:
					return "LastUpdatedBy";
				case SpecTypeParameterName:
					return "SpecType";
				case IsInclusionParameterName:
					return "IsInclusion";
				case JobIDParameterName:
					return "JobID";
				case InvoiceGroupIDParameterName:
					return "InvoiceGroupID";
				case InvoiceBasisParameterName:
					return "InvoiceBasis";
				case ReportingUnitIDParameterName:
					return "ReportingUnitID";
				case TrialsParameterName:
					return "Trials";
				case ElementNameParameterName:
					return "ElementName";
				case PreFormedHeaderNameParameterName:
					return "PreFormedHeaderName";
				case InstructionParameterName:
					return "Instruction";
				case FlagsParameterName:
					return "Flags";
				default:
					// An unrecognised name throws ArgumentException with the resource text and the
					// name. That exception escapes HandleSqlException in place of the validation
					// exception.
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
