/*
 * Turns one reader row into a JobElement by reading thirty-four named columns and copying each
 * non-null value onto the matching property. The expected column types are mixed: most IDs are
 * 32-bit, JobID is 64-bit and narrowed to int, SuiteReplicateCount is 16-bit and CatchWeight is
 * decimal. Values such as DetectionLimit, MinDL, MaxDL and ResultIncrement arrive as strings. The
 * reader must already be positioned on a row, and every column must be present or GetOrdinal
 * throws. A null column leaves its property at its initial value.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Transactions;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetManyJobElementByManyJobIDFactory : IDomainObjectFactory<JobElement>
	{

		#region IDomainObjectFactory<JobElement> Members

		/// <summary>
		/// Besides the core element fields, each row also carries the sign-off columns, the
		/// equation text and the scheme and suite columns. Any result set fed to this method must
		/// therefore return all of them, even where they hold null.
		/// </summary>
		public JobElement Construct(IDataReader reader)
		{
			// One new JobElement is created per call, and nothing is cached between rows.
			JobElement jobElement = new JobElement();
			
			Int32  ordinalAllowNegatives = reader.GetOrdinal("AllowNegatives");
			if( ! reader.IsDBNull(ordinalAllowNegatives))
			{	
				jobElement.AllowNegatives = reader.GetBoolean(ordinalAllowNegatives);
			}
			
			Int32  ordinalAnalysisCode = reader.GetOrdinal("AnalysisCode");
			if( ! reader.IsDBNull(ordinalAnalysisCode))
			{	
				jobElement.AnalysisCode = reader.GetString(ordinalAnalysisCode);
			}
			
			Int32  ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
			if( ! reader.IsDBNull(ordinalCreatedBy))
			{	
				jobElement.CreatedBy = reader.GetString(ordinalCreatedBy);
			}
			
			Int32  ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
			if( ! reader.IsDBNull(ordinalCreatedOn))
			{	
				jobElement.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
			}
			
			Int32  ordinalDetectionLimit = reader.GetOrdinal("DetectionLimit");
			if( ! reader.IsDBNull(ordinalDetectionLimit))
			{	
				// DetectionLimit is read as a string rather than a number, so its text is kept
				// exactly as stored.
				jobElement.DetectionLimit = reader.GetString(ordinalDetectionLimit);
			}
			
			Int32  ordinalDigestCode = reader.GetOrdinal("DigestCode");
			if( ! reader.IsDBNull(ordinalDigestCode))
			{	
				jobElement.DigestCode = reader.GetString(ordinalDigestCode);
			}
			
			Int32  ordinalElementID = reader.GetOrdinal("ElementID");
			if( ! reader.IsDBNull(ordinalElementID))
			{	
				jobElement.ElementID = reader.GetInt32(ordinalElementID);
			}
			
			Int32  ordinalElementName = reader.GetOrdinal("ElementName");
			if( ! reader.IsDBNull(ordinalElementName))
			{	
				jobElement.ElementName = reader.GetString(ordinalElementName);
			}
			
			Int32  ordinalElementSymbol = reader.GetOrdinal("ElementSymbol");
			if( ! reader.IsDBNull(ordinalElementSymbol))
			{	
				jobElement.ElementSymbol = reader.GetString(ordinalElementSymbol);
			}
			
			Int32  ordinalEquationID = reader.GetOrdinal("EquationID");
			if( ! reader.IsDBNull(ordinalEquationID))
			{	
				jobElement.EquationID = reader.GetInt32(ordinalEquationID);
			}
			
			Int32  ordinalFlags = reader.GetOrdinal("Flags");
			if( ! reader.IsDBNull(ordinalFlags))
			{	
				jobElement.Flags = reader.GetInt32(ordinalFlags);
			}
			
			Int32  ordinalJobElementID = reader.GetOrdinal("JobElementID");
			if( ! reader.IsDBNull(ordinalJobElementID))
			{	
				jobElement.JobElementID = reader.GetInt32(ordinalJobElementID);
			}
			
			Int32  ordinalJobID = reader.GetOrdinal("JobID");
			if( ! reader.IsDBNull(ordinalJobID))
			{	
				// JobID is read as a 64-bit value and cast to int. In C#'s default unchecked
				// context the cast keeps the low 32 bits, so 2147483648 becomes -2147483648 and
				// 4294967297 becomes 1, while values within int range pass through unchanged.
				// GetInt64 also expects a 64-bit column type from the provider.
				jobElement.JobID = (int)reader.GetInt64(ordinalJobID);
			}
			
			Int32  ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if( ! reader.IsDBNull(ordinalLastUpdatedBy))
			{	
				jobElement.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
			}
			
			Int32  ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if( ! reader.IsDBNull(ordinalLastUpdatedOn))
			{	
				jobElement.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
			}
			
			Int32  ordinalLocationID = reader.GetOrdinal("LocationID");
			if( ! reader.IsDBNull(ordinalLocationID))
			{	
				jobElement.LocationID = reader.GetInt32(ordinalLocationID);
			}
			
			Int32  ordinalPrintWorkSheet = reader.GetOrdinal("PrintWorkSheet");
			if( ! reader.IsDBNull(ordinalPrintWorkSheet))
			{	
				// PrintWorkSheet, Reported and IsSignedOff are booleans and need a bit-typed
				// column for GetBoolean.
				jobElement.PrintWorkSheet = reader.GetBoolean(ordinalPrintWorkSheet);
			}
			
			Int32  ordinalReported = reader.GetOrdinal("Reported");
			if( ! reader.IsDBNull(ordinalReported))
			{	
				jobElement.Reported = reader.GetBoolean(ordinalReported);
			}
			
			Int32  ordinalReportedName = reader.GetOrdinal("ReportedName");
			if( ! reader.IsDBNull(ordinalReportedName))
			{	
				jobElement.ReportedName = reader.GetString(ordinalReportedName);
			}
			
			Int32  ordinalReportOrder = reader.GetOrdinal("ReportOrder");
			if( ! reader.IsDBNull(ordinalReportOrder))
			{	
				jobElement.ReportOrder = reader.GetInt32(ordinalReportOrder);
			}
			
			Int32  ordinalResultIncrement = reader.GetOrdinal("ResultIncrement");
			if( ! reader.IsDBNull(ordinalResultIncrement))
			{	
				jobElement.ResultIncrement = reader.GetString(ordinalResultIncrement);
			}
			
			Int32  ordinalSignificantFigure = reader.GetOrdinal("SignificantFigure");
			if( ! reader.IsDBNull(ordinalSignificantFigure))
			{	
				jobElement.SignificantFigure = reader.GetInt32(ordinalSignificantFigure);
			}
			
			Int32  ordinalUnitID = reader.GetOrdinal("UnitID");
			if( ! reader.IsDBNull(ordinalUnitID))
			{	
				jobElement.UnitID = reader.GetInt32(ordinalUnitID);
			}
			
			Int32  ordinalWeightColumn = reader.GetOrdinal("WeightColumn");
			if( ! reader.IsDBNull(ordinalWeightColumn))
			{	
				jobElement.WeightColumn = reader.GetString(ordinalWeightColumn);
			}
			
			Int32  ordinalIsSignedOff = reader.GetOrdinal("IsSignedOff");
			if( ! reader.IsDBNull(ordinalIsSignedOff))
			{	
				jobElement.IsSignedOff = reader.GetBoolean(ordinalIsSignedOff);
			}
			
			Int32  ordinalSignedOn = reader.GetOrdinal("SignedOn");
			if( ! reader.IsDBNull(ordinalSignedOn))
			{	
				// SignedOn and SignedBy are read independently of IsSignedOff. Nothing here checks
				// that the three agree, so each is set only from its own column.
				jobElement.SignedOn = reader.GetDateTime(ordinalSignedOn);
			}
			
			Int32  ordinalSignedBy = reader.GetOrdinal("SignedBy");
			if( ! reader.IsDBNull(ordinalSignedBy))
			{	
				jobElement.SignedBy = reader.GetString(ordinalSignedBy);
			}
			
			Int32  ordinalCatchWeight = reader.GetOrdinal("CatchWeight");
			if( ! reader.IsDBNull(ordinalCatchWeight))
			{	
				// CatchWeight is read with GetDecimal, which keeps the exact decimal value instead
				// of converting it through floating point.
				jobElement.CatchWeight = reader.GetDecimal(ordinalCatchWeight);
			}
			
			Int32  ordinalEquation = reader.GetOrdinal("Equation");
			if( ! reader.IsDBNull(ordinalEquation))
			{	
				jobElement.Equation = reader.GetString(ordinalEquation);
			}
			
			Int32  ordinalDisplayOrder = reader.GetOrdinal("DisplayOrder");
			if( ! reader.IsDBNull(ordinalDisplayOrder))
			{	
				jobElement.DisplayOrder = reader.GetInt32(ordinalDisplayOrder);
			}
			
			Int32  ordinalMinDL = reader.GetOrdinal("MinDL");
			if( ! reader.IsDBNull(ordinalMinDL))
			{	
				// MinDL and MaxDL are strings, like DetectionLimit, so no numeric range check
				// between them happens here.
				jobElement.MinDL = reader.GetString(ordinalMinDL);
			}
			
			Int32  ordinalMaxDL = reader.GetOrdinal("MaxDL");
			if( ! reader.IsDBNull(ordinalMaxDL))
			{	
				jobElement.MaxDL = reader.GetString(ordinalMaxDL);
			}
			
			Int32  ordinalSchemeID = reader.GetOrdinal("SchemeID");
			if( ! reader.IsDBNull(ordinalSchemeID))
			{	
				jobElement.SchemeID = reader.GetInt32(ordinalSchemeID);
			}
			
			Int32  ordinalSuiteReplicateCount = reader.GetOrdinal("SuiteReplicateCount");
			if( ! reader.IsDBNull(ordinalSuiteReplicateCount))
			{	
				// SuiteReplicateCount is read with GetInt16, so its column must be a 16-bit
				// integer type, unlike the 32-bit counts and orders above.
				jobElement.SuiteReplicateCount = reader.GetInt16(ordinalSuiteReplicateCount);
			}
						
			return jobElement;
		}
		
		#endregion
	}
}
