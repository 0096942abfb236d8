using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Maps one row of the sample result set to a Result. It reads one more column than the job
    /// mapper, SchemeElementName, so that result set must carry it or GetOrdinal throws.
    /// </summary>
    internal class GetResultBySampleIDFactory : IDomainObjectFactory<Result>
    {
        #region IDomainObjectFactory<Result> Members

        /// <summary>
        /// Reads only the current row; the caller owns the reader and decides when to advance and
        /// close it.
        /// </summary>
        public Result Construct(IDataReader reader)
        {
            // A NULL column leaves its property unset, at the Result default, rather than clearing
            // it.
            Result result = new Result();
            // Columns are found by name, so a rename in the procedure must be matched here, while
            // column order can change freely.
            int ordinal = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(ordinal))
            {
                // Each typed getter needs the matching database type, for example bigint for
                // GetInt64; there is no conversion.
                result.ResultID = reader.GetInt64(ordinal);
            }
            int ordinal2 = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal2))
            {
                result.LocationID = reader.GetInt32(ordinal2);
            }
            int ordinal3 = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal3))
            {
                result.JobID = reader.GetInt64(ordinal3);
            }
            int ordinal4 = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal4))
            {
                result.SampleID = reader.GetInt64(ordinal4);
            }
            int ordinal5 = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(ordinal5))
            {
                result.ElementID = reader.GetInt32(ordinal5);
            }
            int ordinal6 = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(ordinal6))
            {
                result.DigestCode = reader.GetString(ordinal6);
            }
            int ordinal7 = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(ordinal7))
            {
                result.AnalysisCode = reader.GetString(ordinal7);
            }
            int ordinal8 = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordinal8))
            {
                result.ElementSymbol = reader.GetString(ordinal8);
            }
            int ordinal9 = reader.GetOrdinal("Entry");
            if (!reader.IsDBNull(ordinal9))
            {
                // Entry must come back as decimal or numeric; other numeric types are not
                // converted.
                result.Entry = reader.GetDecimal(ordinal9);
            }
            int ordinal10 = reader.GetOrdinal("OriginalUnitID");
            if (!reader.IsDBNull(ordinal10))
            {
                result.OriginalUnitID = reader.GetInt32(ordinal10);
            }
            int ordinal11 = reader.GetOrdinal("ReportedUnitID");
            if (!reader.IsDBNull(ordinal11))
            {
                result.ReportedUnitID = reader.GetInt32(ordinal11);
            }
            int ordinal12 = reader.GetOrdinal("FormatedEntry");
            if (!reader.IsDBNull(ordinal12))
            {
                result.FormatedEntry = reader.GetString(ordinal12);
            }
            int ordinal13 = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(ordinal13))
            {
                result.EquationID = reader.GetInt32(ordinal13);
            }
            int ordinal14 = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(ordinal14))
            {
                result.ElementName = reader.GetString(ordinal14);
            }
            int ordinal15 = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(ordinal15))
            {
                result.ReportedName = reader.GetString(ordinal15);
            }
            int ordinal16 = reader.GetOrdinal("Reportable");
            if (!reader.IsDBNull(ordinal16))
            {
                result.Reportable = reader.GetBoolean(ordinal16);
            }
            int ordinal17 = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(ordinal17))
            {
                result.DetectionLimit = reader.GetString(ordinal17);
            }
            int ordinal18 = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(ordinal18))
            {
                result.ResultIncrement = reader.GetString(ordinal18);
            }
            int ordinal19 = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(ordinal19))
            {
                result.SignificantFigure = reader.GetInt32(ordinal19);
            }
            int ordinal20 = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(ordinal20))
            {
                result.PrintWorkSheet = reader.GetBoolean(ordinal20);
            }
            int ordinal21 = reader.GetOrdinal("WeightColumn");
            if (!reader.IsDBNull(ordinal21))
            {
                result.WeightColumn = reader.GetString(ordinal21);
            }
            int ordinal22 = reader.GetOrdinal("AllowNegatives");
            if (!reader.IsDBNull(ordinal22))
            {
                result.AllowNegatives = reader.GetBoolean(ordinal22);
            }
            int ordinal23 = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(ordinal23))
            {
                result.ReportOrder = reader.GetInt32(ordinal23);
            }
            int ordinal24 = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal24))
            {
                result.Flags = reader.GetInt32(ordinal24);
            }
            int ordinal25 = reader.GetOrdinal("AppliedEquation");
            if (!reader.IsDBNull(ordinal25))
            {
                result.AppliedEquation = reader.GetString(ordinal25);
            }
            int ordinal26 = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal26))
            {
                result.StatusID = reader.GetInt32(ordinal26);
            }
            int ordinal27 = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal27))
            {
                result.LastUpdatedOn = reader.GetDateTime(ordinal27);
            }
            int ordinal28 = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal28))
            {
                result.LastUpdatedBy = reader.GetString(ordinal28);
            }
            int ordinal29 = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal29))
            {
                result.CreatedOn = reader.GetDateTime(ordinal29);
            }
            int ordinal30 = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal30))
            {
                result.CreatedBy = reader.GetString(ordinal30);
            }
            int ordinal31 = reader.GetOrdinal("OldResultID");
            if (!reader.IsDBNull(ordinal31))
            {
                result.OldResultID = reader.GetInt64(ordinal31);
            }
            int ordinal32 = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(ordinal32))
            {
                result.StandardID = reader.GetInt32(ordinal32);
            }
            int ordinal33 = reader.GetOrdinal("InstrumentRawData");
            if (!reader.IsDBNull(ordinal33))
            {
                result.InstrumentRawData = reader.GetDecimal(ordinal33);
            }
            int ordinal34 = reader.GetOrdinal("InstrumentRawDataUnit");
            if (!reader.IsDBNull(ordinal34))
            {
                result.InstrumentRawDataUnit = reader.GetString(ordinal34);
            }
            int ordinal35 = reader.GetOrdinal("TestID");
            if (!reader.IsDBNull(ordinal35))
            {
                result.TestID = reader.GetInt64(ordinal35);
            }
            int ordinal36 = reader.GetOrdinal("CatchWeight");
            if (!reader.IsDBNull(ordinal36))
            {
                result.CatchWeight = reader.GetDecimal(ordinal36);
            }
            int ordinal37 = reader.GetOrdinal("RepDetectionLimit");
            if (!reader.IsDBNull(ordinal37))
            {
                result.RepDetectionLimit = reader.GetString(ordinal37);
            }
            int ordinal38 = reader.GetOrdinal("RepResultIncrement");
            if (!reader.IsDBNull(ordinal38))
            {
                result.RepResultIncrement = reader.GetString(ordinal38);
            }
            int ordinal39 = reader.GetOrdinal("RepSignificantFigure");
            if (!reader.IsDBNull(ordinal39))
            {
                result.RepSignificantFigure = reader.GetInt32(ordinal39);
            }
            int ordinal40 = reader.GetOrdinal("RepUnitID");
            if (!reader.IsDBNull(ordinal40))
            {
                result.RepUnitID = reader.GetInt32(ordinal40);
            }
            int ordinal41 = reader.GetOrdinal("RepReportedName");
            if (!reader.IsDBNull(ordinal41))
            {
                result.RepReportedName = reader.GetString(ordinal41);
            }
            int ordinal42 = reader.GetOrdinal("RepEntry");
            if (!reader.IsDBNull(ordinal42))
            {
                result.RepEntry = reader.GetDecimal(ordinal42);
            }
            int ordinal43 = reader.GetOrdinal("RepFormatedEntry");
            if (!reader.IsDBNull(ordinal43))
            {
                result.RepFormatedEntry = reader.GetString(ordinal43);
            }
            int ordinal44 = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(ordinal44))
            {
                result.DisplayFormat = reader.GetString(ordinal44);
            }
            int ordinal45 = reader.GetOrdinal("ReportedFormat");
            if (!reader.IsDBNull(ordinal45))
            {
                result.ReportedFormat = reader.GetString(ordinal45);
            }
            int ordinal46 = reader.GetOrdinal("EquationText");
            if (!reader.IsDBNull(ordinal46))
            {
                result.EquationText = reader.GetString(ordinal46);
            }
            int ordinal47 = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(ordinal47))
            {
                result.MinDL = reader.GetString(ordinal47);
            }
            int ordinal48 = reader.GetOrdinal("MinDLDisplay");
            if (!reader.IsDBNull(ordinal48))
            {
                result.MinDLDisplay = reader.GetString(ordinal48);
            }
            int ordinal49 = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(ordinal49))
            {
                result.MaxDL = reader.GetString(ordinal49);
            }
            int ordinal50 = reader.GetOrdinal("MaxDLDisplay");
            if (!reader.IsDBNull(ordinal50))
            {
                result.MaxDLDisplay = reader.GetString(ordinal50);
            }
            // SampleSequence through SampleCategoryID are read in a different order from the job
            // mapper; the order is harmless because lookups are by name.
            int ordinal51 = reader.GetOrdinal("SampleSequence");
            if (!reader.IsDBNull(ordinal51))
            {
                result.SampleSequence = reader.GetInt32(ordinal51);
            }
            int ordinal52 = reader.GetOrdinal("SampleBarcode");
            if (!reader.IsDBNull(ordinal52))
            {
                result.SampleBarcode = reader.GetInt64(ordinal52);
            }
            int ordinal53 = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(ordinal53))
            {
                result.ClientSampleNo = reader.GetString(ordinal53);
            }
            int ordinal54 = reader.GetOrdinal("SampleCategoryID");
            if (!reader.IsDBNull(ordinal54))
            {
                result.SampleCategoryID = reader.GetInt32(ordinal54);
            }
            int ordinal55 = reader.GetOrdinal("SchemeElementName");
            if (!reader.IsDBNull(ordinal55))
            {
                // SchemeElementName is filled only by this mapper, so Results built by the job
                // mapper leave it at its default.
                result.SchemeElementName = reader.GetString(ordinal55);
            }
            int ordinal56 = reader.GetOrdinal("WorksheetOrder");
            if (!reader.IsDBNull(ordinal56))
            {
                // GetInt16 requires a smallint column.
                result.WorksheetOrder = reader.GetInt16(ordinal56);
            }
            return result;
        }

        #endregion
    }
}
