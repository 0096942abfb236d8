/*
 * Builds the UpdateResult stored procedure command from a Result entity and maps that command's
 * parameter names back to Result property names. ConstructUpdateCommand creates the command and
 * then attaches one typed input parameter per Result field in a fixed sequence. Every call
 * therefore yields the same 51 parameter names, whether or not values are set.
 * MapDbParameterToBusinessEntityProperty keeps its own copy of those names and resolves each one
 * to a property name. The two methods share no fields, so a parameter added to or renamed in one
 * has to be changed in the other by hand.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region ResultUpdateFactory

	/// <summary>
	/// Holds no state: both methods work only from their arguments and local constants, so one
	/// instance can serve any number of Result objects in turn.
	/// </summary>
	internal class ResultUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.Result>
	{
		#region Public Methods

		#region ConstructUpdateCommand

		/// <summary>
		/// ElementID, JobID, LocationID, Reportable, ResultID and SampleID are added straight from
		/// the entity with no null test, so they always carry a value; every other field goes
		/// through an unset-or-value branch. A null result throws on the first property read, after
		/// the command object already exists.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.Result result)
		{
			// Every name below has a twin constant in MapDbParameterToBusinessEntityProperty;
			// renaming only one side makes the mapper reject the new name.
			const string uPDATERESULTSTOREDPROCEDURE = "UpdateResult";
			const string aLLOWNEGATIVESDBPARAMETER = "allowNegatives";
			const string aNALYSISCODEDBPARAMETER = "analysisCode";
			const string aPPLIEDEQUATIONDBPARAMETER = "appliedEquation";
			const string cREATEDBYDBPARAMETER = "createdBy";
			const string cREATEDONDBPARAMETER = "createdOn";
			const string dETECTIONLIMITDBPARAMETER = "detectionLimit";
			const string dIGESTCODEDBPARAMETER = "digestCode";
			const string eLEMENTIDDBPARAMETER = "elementID";
			const string eLEMENTNAMEDBPARAMETER = "elementName";
			const string eLEMENTSYMBOLDBPARAMETER = "elementSymbol";
			const string eNTRYDBPARAMETER = "entry";
			const string eQUATIONIDDBPARAMETER = "equationID";
			const string fLAGSDBPARAMETER = "flags";
			const string fORMATEDENTRYDBPARAMETER = "formatedEntry";
			const string jOBIDDBPARAMETER = "jobID";
			const string lASTUPDATEDBYDBPARAMETER = "lastUpdatedBy";
			const string lASTUPDATEDONDBPARAMETER = "lastUpdatedOn";
			const string lOCATIONIDDBPARAMETER = "locationID";
			const string oRIGINALUNITIDDBPARAMETER = "originalUnitID";
			const string pRINTWORKSHEETDBPARAMETER = "printWorkSheet";
			const string rEPORTABLEDBPARAMETER = "reportable";
			const string rEPORTEDNAMEDBPARAMETER = "reportedName";
			const string rEPORTEDUNITIDDBPARAMETER = "reportedUnitID";
			const string rEPORTORDERDBPARAMETER = "reportOrder";
			const string rESULTIDDBPARAMETER = "resultID";
			const string rESULTINCREMENTDBPARAMETER = "resultIncrement";
			const string sAMPLEIDDBPARAMETER = "sampleID";
			const string sIGNIFICANTFIGUREDBPARAMETER = "significantFigure";
			const string sTATUSIDDBPARAMETER = "statusID";
			const string wEIGHTCOLUMNDBPARAMETER = "weightColumn";
			const string sTANDARDIDDBPARAMETER = "standardID";
			const string tESTIDDBPARAMETER = "testID";
			const string cATCHWEIGHTDBPARAMETER = "catchWeight";
			const string iNSTRUMENTRAWDATADBPARAMETER = "instrumentRawData";
			const string iNSTRUMENTRAWDATAUNITDBPARAMETER = "instrumentRawDataUnit";
			const string rEPDETECTIONLIMITDBPARAMETER = "repDetectionLimit";
			const string rEPRESULTINCREMENTDBPARAMETER = "repResultIncrement";
			const string rEPSIGNIFICANTFIGUREDBPARAMETER = "repSignificantFigure";
			const string rEPUNITIDDBPARAMETER = "repUnitID";
			const string rEPREPORTEDNAMEDBPARAMETER = "repReportedName";
			const string rEPENTRYDBPARAMETER = "repEntry";
			const string rEPFORMATEDENTRYDBPARAMETER = "repFormatedEntry";
			const string dISPLAYFORMATDBPARAMETER = "displayFormat";
			const string rEPORTEDFORMATDBPARAMETER = "reportedFormat";
			const string eQUATIONTEXTDBPARAMETER = "equationText";
			const string mINDLDBPARAMETER = "minDL";
			const string mINDLDISPLAYDBPARAMETER = "minDLDisplay";
			const string mAXDLDBPARAMETER = "maxDL";
			const string mAXDLDISPLAYDBPARAMETER = "maxDLDisplay";
			const string oLDRESULTIDDBPARAMETER = "oldResultID";
			const string wORKSHEETORDERDBPARAMETER  = "worksheetOrder";
			
			DbCommand dataAccessQuery;
			// GetStoredProcCommand gives a stored procedure command with an empty parameter
			// collection; all AddInParameter calls below attach to this one object, in the order
			// written.
			dataAccessQuery = db.GetStoredProcCommand(uPDATERESULTSTOREDPROCEDURE);

			// Add the parameters from the object

			// Nullable field AllowNegatives
			if (!result.AllowNegatives.HasValue)
			{
				// Unset: the overload without a value declares allowNegatives as Boolean but
				// supplies nothing, so the parameter is still present rather than left out. For
				// example, AllowNegatives = null still yields a parameter named allowNegatives.
				db.AddInParameter(dataAccessQuery, aLLOWNEGATIVESDBPARAMETER, DbType.Boolean);
			}	
			else
			{
				// Set: boxing a nullable that has a value boxes the plain bool, so true is passed
				// as an ordinary Boolean true.
				db.AddInParameter(dataAccessQuery, aLLOWNEGATIVESDBPARAMETER, DbType.Boolean, result.AllowNegatives);
			}
			// Field AnalysisCode (type System.String)
			if (result.AnalysisCode == null)
			{
				// Strings are tested for null instead of HasValue. An empty string "" is not null,
				// so it takes the value branch and is sent as an empty string, not as an unset
				// parameter.
				db.AddInParameter(dataAccessQuery, aNALYSISCODEDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, aNALYSISCODEDBPARAMETER, DbType.String, result.AnalysisCode);
			}
			// Field AppliedEquation (type System.String)
			if (result.AppliedEquation == null)
			{
				// AppliedEquation is passed as text exactly as held; nothing here evaluates or
				// checks it.
				db.AddInParameter(dataAccessQuery, aPPLIEDEQUATIONDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, aPPLIEDEQUATIONDBPARAMETER, DbType.String, result.AppliedEquation);
			}
			// Field CreatedBy (type System.String)
			if (result.CreatedBy == null)
			{
				// CreatedBy and CreatedOn are sent on update too, with whatever the entity holds;
				// this method stamps no user or time of its own.
				db.AddInParameter(dataAccessQuery, cREATEDBYDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, cREATEDBYDBPARAMETER, DbType.String, result.CreatedBy);
			}
			// Nullable field CreatedOn
			if (!result.CreatedOn.HasValue)
			{
				db.AddInParameter(dataAccessQuery, cREATEDONDBPARAMETER, DbType.DateTime);
			}	
			else
			{
				db.AddInParameter(dataAccessQuery, cREATEDONDBPARAMETER, DbType.DateTime, result.CreatedOn);
			}
			// Field DetectionLimit (type System.String)
			if (result.DetectionLimit == null)
			{
				// DetectionLimit is typed DbType.String, so it travels as text; no parsing or
				// numeric check happens here.
				db.AddInParameter(dataAccessQuery, dETECTIONLIMITDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, dETECTIONLIMITDBPARAMETER, DbType.String, result.DetectionLimit);
			}
			// Field DigestCode (type System.String)
			if (result.DigestCode == null)
			{
				db.AddInParameter(dataAccessQuery, dIGESTCODEDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, dIGESTCODEDBPARAMETER, DbType.String, result.DigestCode);
			}
			// Field ElementID (type System.Int32)
			db.AddInParameter(dataAccessQuery, eLEMENTIDDBPARAMETER, DbType.Int32, result.ElementID);
			// Field ElementName (type System.String)
			if (result.ElementName == null)
			{
				// ElementName and ElementSymbol follow the string rule: null gives a String
				// parameter with no value, and anything else, "" included, is sent as is.
				db.AddInParameter(dataAccessQuery, eLEMENTNAMEDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, eLEMENTNAMEDBPARAMETER, DbType.String, result.ElementName);
			}
			// Field ElementSymbol (type System.String)
			if (result.ElementSymbol == null)
			{
				db.AddInParameter(dataAccessQuery, eLEMENTSYMBOLDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, eLEMENTSYMBOLDBPARAMETER, DbType.String, result.ElementSymbol);
			}
			// Nullable field Entry
			if (!result.Entry.HasValue)
			{
				// Entry is declared as DbType.Currency, so that is the type the provider is told
				// to use for this value, set or unset.
				db.AddInParameter(dataAccessQuery, eNTRYDBPARAMETER, DbType.Currency);
			}	
			else
			{
				db.AddInParameter(dataAccessQuery, eNTRYDBPARAMETER, DbType.Currency, result.Entry);
			}
			// Nullable field EquationID
			if (!result.EquationID.HasValue)
			{
				// An unset EquationID gives an Int32 parameter with no value; a set value such as
				// 12 is passed as 12.
				db.AddInParameter(dataAccessQuery, eQUATIONIDDBPARAMETER, DbType.Int32);
			}	
			else
			{
				db.AddInParameter(dataAccessQuery, eQUATIONIDDBPARAMETER, DbType.Int32, result.EquationID);
			}
			// Nullable field Flags
			if (!result.Flags.HasValue)
			{
				db.AddInParameter(dataAccessQuery, fLAGSDBPARAMETER, DbType.Int32);
			}	
			else
			{
				// Flags goes out as one Int32 exactly as held; no bits are set, cleared or masked
				// here, so 5 is sent as 5.
				db.AddInParameter(dataAccessQuery, fLAGSDBPARAMETER, DbType.Int32, result.Flags);
			}
			// Field FormatedEntry (type System.String)
			if (result.FormatedEntry == null)
			{
				db.AddInParameter(dataAccessQuery, fORMATEDENTRYDBPARAMETER, DbType.String);
			}
			else
			{
				// FormatedEntry is passed independently of Entry; nothing here derives one from
				// the other, so keeping them consistent is up to whoever fills the entity.
				db.AddInParameter(dataAccessQuery, fORMATEDENTRYDBPARAMETER, DbType.String, result.FormatedEntry);
			}
			// Field JobID (type System.Int64)
			db.AddInParameter(dataAccessQuery, jOBIDDBPARAMETER, DbType.Int64, result.JobID);
			// Field LastUpdatedBy (type System.String)
			if (result.LastUpdatedBy == null)
			{
				db.AddInParameter(dataAccessQuery, lASTUPDATEDBYDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, lASTUPDATEDBYDBPARAMETER, DbType.String, result.LastUpdatedBy);
			}
			// Nullable field LastUpdatedOn
			if (!result.LastUpdatedOn.HasValue)
			{
				// LastUpdatedBy and LastUpdatedOn are copied from the entity as they are; if the
				// caller leaves LastUpdatedOn unset, the parameter goes out with no value.
				db.AddInParameter(dataAccessQuery, lASTUPDATEDONDBPARAMETER, DbType.DateTime);
			}	
			else
			{
				db.AddInParameter(dataAccessQuery, lASTUPDATEDONDBPARAMETER, DbType.DateTime, result.LastUpdatedOn);
			}
			// Field LocationID (type System.Int32)
			db.AddInParameter(dataAccessQuery, lOCATIONIDDBPARAMETER, DbType.Int32, result.LocationID);
			// Nullable field OriginalUnitID
			if (!result.OriginalUnitID.HasValue)
			{
				// OriginalUnitID, ReportedUnitID and the other nullable unit and order IDs below
				// use the same HasValue test and the Int32 type.
				db.AddInParameter(dataAccessQuery, oRIGINALUNITIDDBPARAMETER, DbType.Int32);
			}	
			else
			{
				db.AddInParameter(dataAccessQuery, oRIGINALUNITIDDBPARAMETER, DbType.Int32, result.OriginalUnitID);
			}
			// Nullable field PrintWorkSheet
			if (!result.PrintWorkSheet.HasValue)
			{
				db.AddInParameter(dataAccessQuery, pRINTWORKSHEETDBPARAMETER, DbType.Boolean);
			}	
			else
			{
				// PrintWorkSheet is a nullable Boolean with three states, unset, true and false;
				// false is a value and is sent, not treated as unset.
				db.AddInParameter(dataAccessQuery, pRINTWORKSHEETDBPARAMETER, DbType.Boolean, result.PrintWorkSheet);
			}
			// Field Reportable (type System.Boolean)
			db.AddInParameter(dataAccessQuery, rEPORTABLEDBPARAMETER, DbType.Boolean, result.Reportable);
			// Field ReportedName (type System.String)
			if (result.ReportedName == null)
			{
				db.AddInParameter(dataAccessQuery, rEPORTEDNAMEDBPARAMETER, DbType.String);
			}
			else
			{
				// ReportedName, like the other strings, is neither trimmed nor length-checked
				// here.
				db.AddInParameter(dataAccessQuery, rEPORTEDNAMEDBPARAMETER, DbType.String, result.ReportedName);
			}
			// Nullable field ReportedUnitID
			if (!result.ReportedUnitID.HasValue)
			{
				db.AddInParameter(dataAccessQuery, rEPORTEDUNITIDDBPARAMETER, DbType.Int32);
			}	
			else
			{
				db.AddInParameter(dataAccessQuery, rEPORTEDUNITIDDBPARAMETER, DbType.Int32, result.ReportedUnitID);
			}
			// Nullable field ReportOrder
			if (!result.ReportOrder.HasValue)
			{
				db.AddInParameter(dataAccessQuery, rEPORTORDERDBPARAMETER, DbType.Int32);
			}	
			else
			{
				// A ReportOrder of 0 still has a value and is sent as 0; only an unset ReportOrder
				// takes the branch without a value.
				db.AddInParameter(dataAccessQuery, rEPORTORDERDBPARAMETER, DbType.Int32, result.ReportOrder);
			}
			// Field ResultID (type System.Int64)
			db.AddInParameter(dataAccessQuery, rESULTIDDBPARAMETER, DbType.Int64, result.ResultID);
			// Field ResultIncrement (type System.String)
			if (result.ResultIncrement == null)
			{
				db.AddInParameter(dataAccessQuery, rESULTINCREMENTDBPARAMETER, DbType.String);
			}
			else
			{
				// ResultIncrement is typed DbType.String, so the increment travels as text.
				db.AddInParameter(dataAccessQuery, rESULTINCREMENTDBPARAMETER, DbType.String, result.ResultIncrement);
			}
			// Field SampleID (type System.Int64)
			db.AddInParameter(dataAccessQuery, sAMPLEIDDBPARAMETER, DbType.Int64, result.SampleID);
			// Nullable field SignificantFigure
			if (!result.SignificantFigure.HasValue)
			{
				db.AddInParameter(dataAccessQuery, sIGNIFICANTFIGUREDBPARAMETER, DbType.Int32);
			}	
			else
			{
				// SignificantFigure is an Int32 when set; no range is enforced here, so 0 or a
				// negative number is passed unchanged.
				db.AddInParameter(dataAccessQuery, sIGNIFICANTFIGUREDBPARAMETER, DbType.Int32, result.SignificantFigure);
			}
			// Nullable field StatusID
			if (!result.StatusID.HasValue)
			{
				db.AddInParameter(dataAccessQuery, sTATUSIDDBPARAMETER, DbType.Int32);
			}	
			else
			{
				// StatusID is passed as held; this method checks no change of status.
				db.AddInParameter(dataAccessQuery, sTATUSIDDBPARAMETER, DbType.Int32, result.StatusID);
			}
			// Field WeightColumn (type System.String)
			if (result.WeightColumn == null)
			{
				db.AddInParameter(dataAccessQuery, wEIGHTCOLUMNDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, wEIGHTCOLUMNDBPARAMETER, DbType.String, result.WeightColumn);
			}
			// Nullable field StandardID
			if (!result.StandardID.HasValue)
			{
				db.AddInParameter(dataAccessQuery, sTANDARDIDDBPARAMETER, DbType.Int32);
			}	
			else
			{
				// StandardID is set independently of TestID just below; either, both or neither
				// may be unset.
				db.AddInParameter(dataAccessQuery, sTANDARDIDDBPARAMETER, DbType.Int32, result.StandardID);
			}
			// Nullable field TestID
			if (!result.TestID.HasValue)
			{
				// TestID is declared Int64 in both branches, so an unset parameter has the same
				// type as a set one.
				db.AddInParameter(dataAccessQuery, tESTIDDBPARAMETER, DbType.Int64);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, tESTIDDBPARAMETER, DbType.Int64, result.TestID);
			}

			// CatchWeight and InstrumentRawData are nullable values sent as DbType.Decimal: unset
			// ones without a value, set ones such as 1.25m unchanged.
			if (!result.CatchWeight.HasValue)
			{
				db.AddInParameter(dataAccessQuery, cATCHWEIGHTDBPARAMETER, DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, cATCHWEIGHTDBPARAMETER, DbType.Decimal, result.CatchWeight);
			}

			if (!result.InstrumentRawData.HasValue)
			{
				db.AddInParameter(dataAccessQuery, iNSTRUMENTRAWDATADBPARAMETER, DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, iNSTRUMENTRAWDATADBPARAMETER, DbType.Decimal, result.InstrumentRawData);
			}

			if (result.InstrumentRawDataUnit == null)
			{
				// InstrumentRawDataUnit is a separate string parameter; nothing here checks that
				// it is set whenever InstrumentRawData is.
				db.AddInParameter(dataAccessQuery, iNSTRUMENTRAWDATAUNITDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, iNSTRUMENTRAWDATAUNITDBPARAMETER, DbType.String, result.InstrumentRawDataUnit);
			}
			// Field RepDetectionLimit (type System.String)
			if (result.RepDetectionLimit == null)
			{
				// From here to RepFormatedEntry, each Rep-prefixed property goes out under its own
				// rep-prefixed parameter name, with the same null-or-value rule as its unprefixed
				// counterpart above.
				db.AddInParameter(dataAccessQuery, rEPDETECTIONLIMITDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, rEPDETECTIONLIMITDBPARAMETER, DbType.String, result.RepDetectionLimit);
			}
			// Field RepResultIncrement (type System.String)
			if (result.RepResultIncrement == null)
			{
				db.AddInParameter(dataAccessQuery, rEPRESULTINCREMENTDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, rEPRESULTINCREMENTDBPARAMETER, DbType.String, result.RepResultIncrement);
			}
			// Nullable field RepSignificantFigure
			if (!result.RepSignificantFigure.HasValue)
			{
				db.AddInParameter(dataAccessQuery, rEPSIGNIFICANTFIGUREDBPARAMETER, DbType.Int32);
			}	
			else
			{
				db.AddInParameter(dataAccessQuery, rEPSIGNIFICANTFIGUREDBPARAMETER, DbType.Int32, result.RepSignificantFigure);
			}
			// Nullable field RepUnitID
			if (!result.RepUnitID.HasValue)
			{
				db.AddInParameter(dataAccessQuery, rEPUNITIDDBPARAMETER, DbType.Int32);
			}	
			else
			{
				db.AddInParameter(dataAccessQuery, rEPUNITIDDBPARAMETER, DbType.Int32, result.RepUnitID);
			}
			// Field RepReportedName (type System.String)
			if (result.RepReportedName == null)
			{
				db.AddInParameter(dataAccessQuery, rEPREPORTEDNAMEDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, rEPREPORTEDNAMEDBPARAMETER, DbType.String, result.RepReportedName);
			}
			// Nullable field RepEntry
			if (!result.RepEntry.HasValue)
			{
				// RepEntry is a nullable number typed DbType.Decimal; a set value such as 0.5m is
				// sent as is.
				db.AddInParameter(dataAccessQuery, rEPENTRYDBPARAMETER, DbType.Decimal);
			}	
			else
			{
				db.AddInParameter(dataAccessQuery, rEPENTRYDBPARAMETER, DbType.Decimal, result.RepEntry);
			}
			// Field RepFormatedEntry (type System.String)
			if (result.RepFormatedEntry == null)
			{
				db.AddInParameter(dataAccessQuery, rEPFORMATEDENTRYDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, rEPFORMATEDENTRYDBPARAMETER, DbType.String, result.RepFormatedEntry);
			}

			// Field DisplayFormat (type System.String)
			if (result.DisplayFormat == null)
			{
				// DisplayFormat and ReportedFormat are passed as text; this method applies neither
				// of them to Entry or RepEntry.
				db.AddInParameter(dataAccessQuery, dISPLAYFORMATDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, dISPLAYFORMATDBPARAMETER, DbType.String, result.DisplayFormat);
			}
			// Field ReportedFormat (type System.String)
			if (result.ReportedFormat == null)
			{
				db.AddInParameter(dataAccessQuery, rEPORTEDFORMATDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, rEPORTEDFORMATDBPARAMETER, DbType.String, result.ReportedFormat);
			}
			// Field EquationText (type System.String)
			if (result.EquationText == null)
			{
				// EquationText is sent separately from EquationID and AppliedEquation; nothing
				// here keeps the three in step.
				db.AddInParameter(dataAccessQuery, eQUATIONTEXTDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, eQUATIONTEXTDBPARAMETER, DbType.String, result.EquationText);
			}
			// Field MinDL (type System.String)
			if (result.MinDL == null)
			{
				// MinDL, MinDLDisplay, MaxDL and MaxDLDisplay are all DbType.String, so even
				// values that look numeric travel as text.
				db.AddInParameter(dataAccessQuery, mINDLDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, mINDLDBPARAMETER, DbType.String, result.MinDL);
			}
			// Field MinDLDisplay (type System.String)
			if (result.MinDLDisplay == null)
			{
				db.AddInParameter(dataAccessQuery, mINDLDISPLAYDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, mINDLDISPLAYDBPARAMETER, DbType.String, result.MinDLDisplay);
			}
			// Field MaxDL (type System.String)
			if (result.MaxDL == null)
			{
				db.AddInParameter(dataAccessQuery, mAXDLDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, mAXDLDBPARAMETER, DbType.String, result.MaxDL);
			}
			// Field MaxDLDisplay (type System.String)
			if (result.MaxDLDisplay == null)
			{
				db.AddInParameter(dataAccessQuery, mAXDLDISPLAYDBPARAMETER, DbType.String);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, mAXDLDISPLAYDBPARAMETER, DbType.String, result.MaxDLDisplay);
			}
			// Field OldResultID (type System.Int64)
			if (result.OldResultID == null)
			{
				// OldResultID is tested with == null; when it is null the Int64 parameter is
				// declared with no value, otherwise its value is sent.
				db.AddInParameter(dataAccessQuery, oLDRESULTIDDBPARAMETER, DbType.Int64);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, oLDRESULTIDDBPARAMETER, DbType.Int64, result.OldResultID);
			}

			if (result.WorksheetOrder == null)
			{
				// WorksheetOrder is typed DbType.Int16, whose range is -32768 to 32767.
				db.AddInParameter(dataAccessQuery, wORKSHEETORDERDBPARAMETER, DbType.Int16);
			}
			else
			{
				db.AddInParameter(dataAccessQuery, wORKSHEETORDERDBPARAMETER, DbType.Int16, result.WorksheetOrder);
			}
			// All parameters are now attached; the command is returned without being run, so
			// opening a connection and executing it is left to the caller.
			return dataAccessQuery;
		} 

		#endregion

		#region MapDbParameterToBusinessEntityProperty

		/// <summary>
		/// Turns a lower-camel parameter name from ConstructUpdateCommand into the PascalCase
		/// Result property name, so "repUnitID" gives "RepUnitID" and "oldResultID" gives
		/// "OldResultID". The constants here are a separate copy of the names above, so a new
		/// parameter needs both a constant and a case here.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// These constants are listed in a different order from the command's; a switch matches
			// by value, so the order has no effect.
			const string aLLOWNEGATIVESDBPARAMETER = "allowNegatives";
			const string aNALYSISCODEDBPARAMETER = "analysisCode";
			const string aPPLIEDEQUATIONDBPARAMETER = "appliedEquation";
			const string cREATEDBYDBPARAMETER = "createdBy";
			const string cREATEDONDBPARAMETER = "createdOn";
			const string dETECTIONLIMITDBPARAMETER = "detectionLimit";
			const string dIGESTCODEDBPARAMETER = "digestCode";
			const string eLEMENTIDDBPARAMETER = "elementID";
			const string eLEMENTNAMEDBPARAMETER = "elementName";
			const string eLEMENTSYMBOLDBPARAMETER = "elementSymbol";
			const string eNTRYDBPARAMETER = "entry";
			const string eQUATIONIDDBPARAMETER = "equationID";
			const string fLAGSDBPARAMETER = "flags";
			const string fORMATEDENTRYDBPARAMETER = "formatedEntry";
			const string jOBIDDBPARAMETER = "jobID";
			const string lASTUPDATEDBYDBPARAMETER = "lastUpdatedBy";
			const string lASTUPDATEDONDBPARAMETER = "lastUpdatedOn";
			const string lOCATIONIDDBPARAMETER = "locationID";
			const string oRIGINALUNITIDDBPARAMETER = "originalUnitID";
			const string pRINTWORKSHEETDBPARAMETER = "printWorkSheet";
			const string rEPORTABLEDBPARAMETER = "reportable";
			const string rEPORTEDNAMEDBPARAMETER = "reportedName";
			const string rEPORTEDUNITIDDBPARAMETER = "reportedUnitID";
			const string rEPORTORDERDBPARAMETER = "reportOrder";
			const string rESULTIDDBPARAMETER = "resultID";
			const string rESULTINCREMENTDBPARAMETER = "resultIncrement";
			const string sAMPLEIDDBPARAMETER = "sampleID";
			const string sIGNIFICANTFIGUREDBPARAMETER = "significantFigure";
			const string sTATUSIDDBPARAMETER = "statusID";
			const string wEIGHTCOLUMNDBPARAMETER = "weightColumn";
			const string tESTIDDBPARAMETER = "testID";
			const string cATCHWEIGHTDBPARAMETER = "catchWeight";
            
			const string dISPLAYFORMATDBPARAMETER = "displayFormat";
			const string rEPORTEDFORMATDBPARAMETER = "reportedFormat";
			const string eQUATIONTEXTDBPARAMETER = "equationText";
			const string mINDLDBPARAMETER = "minDL";
			const string mINDLDISPLAYDBPARAMETER = "minDLDisplay";
			const string mAXDLDBPARAMETER = "maxDL";
			const string mAXDLDISPLAYDBPARAMETER = "maxDLDisplay";
			const string oLDRESULTIDDBPARAMETER = "oldResultID";
			const string iNSTRUMENTRAWDATADBPARAMETER = "instrumentRawData";
			const string iNSTRUMENTRAWDATAUNITDBPARAMETER = "instrumentRawDataUnit";
			const string wORKSHEETORDERDBPARAMETER = "worksheetOrder";
			const string sTANDARDIDDBPARAMETER = "standardID";
			const string rEPDETECTIONLIMITDBPARAMETER = "repDetectionLimit";
			const string rEPRESULTINCREMENTDBPARAMETER = "repResultIncrement";
			const string rEPSIGNIFICANTFIGUREDBPARAMETER = "repSignificantFigure";
			const string rEPUNITIDDBPARAMETER = "repUnitID";
			const string rEPREPORTEDNAMEDBPARAMETER = "repReportedName";
			const string rEPENTRYDBPARAMETER = "repEntry";
			const string rEPFORMATEDENTRYDBPARAMETER = "repFormatedEntry";

			// Matching is exact and case-sensitive: "ResultID" with a capital R matches no case
			// and falls to the default, and so does null.
			switch (dbParameter)
			{
				case aLLOWNEGATIVESDBPARAMETER:
					return "AllowNegatives";
				case aNALYSISCODEDBPARAMETER:
					return "AnalysisCode";
				case aPPLIEDEQUATIONDBPARAMETER:
					return "AppliedEquation";
				case cREATEDBYDBPARAMETER:
					return "CreatedBy";
				case cREATEDONDBPARAMETER:
					return "CreatedOn";
				case dETECTIONLIMITDBPARAMETER:
					return "DetectionLimit";
				case dIGESTCODEDBPARAMETER:
					return "DigestCode";
				// ElementID maps the same way as the null-tested names, because the mapper ignores
				// whether the command ever sends a field without a value.
				case eLEMENTIDDBPARAMETER:
					return "ElementID";
				case eLEMENTNAMEDBPARAMETER:
					return "ElementName";
				case eLEMENTSYMBOLDBPARAMETER:
					return "ElementSymbol";
				case eNTRYDBPARAMETER:
					return "Entry";
				case eQUATIONIDDBPARAMETER:
					return "EquationID";
				case fLAGSDBPARAMETER:
					return "Flags";
				case fORMATEDENTRYDBPARAMETER:
					return "FormatedEntry";
				case jOBIDDBPARAMETER:
					return "JobID";
				case lASTUPDATEDBYDBPARAMETER:
					return "LastUpdatedBy";
				case lASTUPDATEDONDBPARAMETER:
					return "LastUpdatedOn";
				case lOCATIONIDDBPARAMETER:
					return "LocationID";
				case oRIGINALUNITIDDBPARAMETER:
					return "OriginalUnitID";
				case pRINTWORKSHEETDBPARAMETER:
					return "PrintWorkSheet";
				case rEPORTABLEDBPARAMETER:
					return "Reportable";
				case rEPORTEDNAMEDBPARAMETER:
					return "ReportedName";
				case rEPORTEDUNITIDDBPARAMETER:
					return "ReportedUnitID";
				case rEPORTORDERDBPARAMETER:
					return "ReportOrder";
				case rESULTIDDBPARAMETER:
					return "ResultID";
				case rESULTINCREMENTDBPARAMETER:
					return "ResultIncrement";
				case sAMPLEIDDBPARAMETER:
					return "SampleID";
				case sIGNIFICANTFIGUREDBPARAMETER:
					return "SignificantFigure";
				case sTATUSIDDBPARAMETER:
					return "StatusID";
				case wEIGHTCOLUMNDBPARAMETER:
					return "WeightColumn";
				case tESTIDDBPARAMETER:
					return "TestID";
				case cATCHWEIGHTDBPARAMETER:
					return "CatchWeight";
				case dISPLAYFORMATDBPARAMETER:
					return "DisplayFormat";
				case rEPORTEDFORMATDBPARAMETER:
					return "ReportedFormat";
				case eQUATIONTEXTDBPARAMETER:
					return "EquationText";
				case mINDLDBPARAMETER:
					return "MinDL";
				case mINDLDISPLAYDBPARAMETER:
					return "MinDLDisplay";
				case mAXDLDBPARAMETER:
					return "MaxDL";
				case mAXDLDISPLAYDBPARAMETER:
					return "MaxDLDisplay";
				case oLDRESULTIDDBPARAMETER:
					return "OldResultID";
				case iNSTRUMENTRAWDATADBPARAMETER:
					return "InstrumentRawData";
				case iNSTRUMENTRAWDATAUNITDBPARAMETER:
					return "InstrumentRawDataUnit";
				case wORKSHEETORDERDBPARAMETER:
					return "WorksheetOrder";
				case sTANDARDIDDBPARAMETER:
					return "StandardID";
				case rEPDETECTIONLIMITDBPARAMETER:
					return "RepDetectionLimit";
				case rEPRESULTINCREMENTDBPARAMETER:
					return "RepResultIncrement";
				case rEPSIGNIFICANTFIGUREDBPARAMETER:
					return "RepSignificantFigure";
				case rEPUNITIDDBPARAMETER:
					return "RepUnitID";
				case rEPREPORTEDNAMEDBPARAMETER:
					return "RepReportedName";
				case rEPENTRYDBPARAMETER:
					return "RepEntry";
				case rEPFORMATEDENTRYDBPARAMETER:
					return "RepFormatedEntry";
				default:
					// The single-argument ArgumentException takes dbParameter as its message text,
					// so the rejected name shows in the message; for null, the framework's default
					// message is used.
					throw new ArgumentException(dbParameter);
			}
		} 

		#endregion

		#endregion
	} 

	#endregion

}
