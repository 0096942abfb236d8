namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Builds one Sample from the current row of a reader that the caller has already advanced;
    /// this factory never moves the reader. Every listed column must be present in the result set,
    /// because GetOrdinal throws when a name is missing, even for a column that would only ever be
    /// null.
    /// </summary>
    internal class GetAllFromSampleFactory : IDomainObjectFactory<Sample>
    {
        /// <summary>
        /// Each column is looked up by name, so the column order in the stored procedure's result
        /// set does not matter, but the names must match exactly, including spellings such as
        /// CatchWeigth and SampleingDate.
        /// </summary>
        public Sample Construct(IDataReader reader)
        {
            // Fields whose column is null are left at whatever the Sample constructor sets, so a
            // null in the database and a never-assigned property look the same to callers.
            Sample result0 = new Sample();
            // The IsDBNull check must come before every typed getter, because GetBoolean,
            // GetString and the others throw on a DBNull value instead of returning a default.
            int ordinal0 = reader.GetOrdinal("CatchWeigth");
            if(!reader.IsDBNull(ordinal0))
            {
                // GetBoolean expects a bit column; any other stored type makes the typed getter
                // throw an InvalidCastException.
                result0.CatchWeigth = reader.GetBoolean(ordinal0);
            }

            int ordinal1 = reader.GetOrdinal("ClientSampleNo");
            if(!reader.IsDBNull(ordinal1))
            {
                result0.ClientSampleNo = reader.GetString(ordinal1);
            }

            int ordinal2 = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(ordinal2))
            {
                result0.CreatedBy = reader.GetString(ordinal2);
            }

            int ordinal3 = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(ordinal3))
            {
                result0.CreatedOn = reader.GetDateTime(ordinal3);
            }

            int ordinal4 = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(ordinal4))
            {
                // GetInt64 needs the column to be a bigint. If this column were narrowed to int in
                // the database, the call would throw an InvalidCastException rather than widening
                // the value.
                result0.Flags = reader.GetInt64(ordinal4);
            }

            int ordinal5 = reader.GetOrdinal("JobID");
            if(!reader.IsDBNull(ordinal5))
            {
                result0.JobID = reader.GetInt64(ordinal5);
            }

            int ordinal6 = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(ordinal6))
            {
                result0.LastUpdatedBy = reader.GetString(ordinal6);
            }

            int ordinal7 = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(ordinal7))
            {
                result0.LastUpdatedOn = reader.GetDateTime(ordinal7);
            }

            int ordinal8 = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(ordinal8))
            {
                // GetInt32 needs an int column; a smallint, tinyint or bigint here would throw, so
                // the procedure's column types and these getters have to change together.
                result0.LocationID = reader.GetInt32(ordinal8);
            }

            int ordinal9 = reader.GetOrdinal("Prefix");
            if(!reader.IsDBNull(ordinal9))
            {
                result0.Prefix = reader.GetString(ordinal9);
            }

            int ordinal10 = reader.GetOrdinal("SampleBarcode");
            if(!reader.IsDBNull(ordinal10))
            {
                result0.SampleBarcode = reader.GetInt64(ordinal10);
            }

            int ordinal11 = reader.GetOrdinal("SampleCategoryID");
            if(!reader.IsDBNull(ordinal11))
            {
                result0.SampleCategoryID = reader.GetInt32(ordinal11);
            }

            int ordinal12 = reader.GetOrdinal("SampleID");
            if(!reader.IsDBNull(ordinal12))
            {
                result0.SampleID = reader.GetInt64(ordinal12);
            }

            int ordinal13 = reader.GetOrdinal("SampleSequence");
            if(!reader.IsDBNull(ordinal13))
            {
                result0.SampleSequence = reader.GetInt32(ordinal13);
            }

            int ordinal14 = reader.GetOrdinal("StatusID");
            if(!reader.IsDBNull(ordinal14))
            {
                result0.StatusID = reader.GetInt32(ordinal14);
            }

            int ordinal15 = reader.GetOrdinal("Suffix");
            if(!reader.IsDBNull(ordinal15))
            {
                result0.Suffix = reader.GetString(ordinal15);
            }

            int ordinal16 = reader.GetOrdinal("JobSampleConfigurationID");
            if(!reader.IsDBNull(ordinal16))
            {
                result0.JobSampleConfigurationID = reader.GetInt32(ordinal16);
            }

            int ordinal17 = reader.GetOrdinal("CTAT");
            if(!reader.IsDBNull(ordinal17))
            {
                result0.CTAT = reader.GetInt32(ordinal17);
            }

            int ordinal18 = reader.GetOrdinal("EFD");
            if(!reader.IsDBNull(ordinal18))
            {
                result0.EFD = reader.GetInt32(ordinal18);
            }

            int ordinal19 = reader.GetOrdinal("SpecType");
            if(!reader.IsDBNull(ordinal19))
            {
                result0.SpecType = reader.GetString(ordinal19);
            }

            int ordinal20 = reader.GetOrdinal("EstTopSize");
            if(!reader.IsDBNull(ordinal20))
            {
                // GetDecimal reads decimal or numeric columns; a float column would throw rather
                // than convert.
                result0.EstTopSize = reader.GetDecimal(ordinal20);
            }

            int ordinal21 = reader.GetOrdinal("NumberOfBags");
            if(!reader.IsDBNull(ordinal21))
            {
                result0.NumberOfBags = reader.GetInt32(ordinal21);
            }

            int ordinal22 = reader.GetOrdinal("SampleStation");
            if(!reader.IsDBNull(ordinal22))
            {
                result0.SampleStation = reader.GetString(ordinal22);
            }

            int ordinal23 = reader.GetOrdinal("MassReceived");
            if(!reader.IsDBNull(ordinal23))
            {
                result0.MassReceived = reader.GetDecimal(ordinal23);
            }

            int ordinal24 = reader.GetOrdinal("SubmissionID");
            if(!reader.IsDBNull(ordinal24))
            {
                result0.SubmissionID = reader.GetInt32(ordinal24);
            }

            int ordinal25 = reader.GetOrdinal("Description");
            if(!reader.IsDBNull(ordinal25))
            {
                result0.Description = reader.GetString(ordinal25);
            }

            int ordinal26 = reader.GetOrdinal("TrainNumber");
            if(!reader.IsDBNull(ordinal26))
            {
                result0.TrainNumber = reader.GetString(ordinal26);
            }

            int ordinal27 = reader.GetOrdinal("ConsignmentNumber");
            if(!reader.IsDBNull(ordinal27))
            {
                result0.ConsignmentNumber = reader.GetString(ordinal27);
            }

            int ordinal28 = reader.GetOrdinal("NumberOfWagons");
            if(!reader.IsDBNull(ordinal28))
            {
                result0.NumberOfWagons = reader.GetInt32(ordinal28);
            }

            int ordinal29 = reader.GetOrdinal("ReceivedOn");
            if(!reader.IsDBNull(ordinal29))
            {
                result0.ReceivedOn = reader.GetDateTime(ordinal29);
            }

            int ordinal30 = reader.GetOrdinal("ReceivedBy");
            if(!reader.IsDBNull(ordinal30))
            {
                result0.ReceivedBy = reader.GetString(ordinal30);
            }

            int ordinal31 = reader.GetOrdinal("ApprovedOn");
            if(!reader.IsDBNull(ordinal31))
            {
                result0.ApprovedOn = reader.GetDateTime(ordinal31);
            }

            int ordinal32 = reader.GetOrdinal("ApprovedBy");
            if(!reader.IsDBNull(ordinal32))
            {
                result0.ApprovedBy = reader.GetString(ordinal32);
            }

            int ordinal33 = reader.GetOrdinal("ReportedOn");
            if(!reader.IsDBNull(ordinal33))
            {
                result0.ReportedOn = reader.GetDateTime(ordinal33);
            }

            int ordinal34 = reader.GetOrdinal("ReportedBy");
            if(!reader.IsDBNull(ordinal34))
            {
                result0.ReportedBy = reader.GetString(ordinal34);
            }

            int ordinal35 = reader.GetOrdinal("InvoicedOn");
            if(!reader.IsDBNull(ordinal35))
            {
                result0.InvoicedOn = reader.GetDateTime(ordinal35);
            }

            int ordinal36 = reader.GetOrdinal("InvoicedBy");
            if(!reader.IsDBNull(ordinal36))
            {
                result0.InvoicedBy = reader.GetString(ordinal36);
            }

            int ordinal37 = reader.GetOrdinal("CancelledOn");
            if(!reader.IsDBNull(ordinal37))
            {
                result0.CancelledOn = reader.GetDateTime(ordinal37);
            }

            int ordinal38 = reader.GetOrdinal("CancelledBy");
            if(!reader.IsDBNull(ordinal38))
            {
                result0.CancelledBy = reader.GetString(ordinal38);
            }

            int ordinal39 = reader.GetOrdinal("SampleMethod");
            if(!reader.IsDBNull(ordinal39))
            {
                result0.SampleMethod = reader.GetString(ordinal39);
            }

            int ordinal40 = reader.GetOrdinal("InvoiceID");
            if(!reader.IsDBNull(ordinal40))
            {
                result0.InvoiceID = reader.GetInt32(ordinal40);
            }

            int ordinal41 = reader.GetOrdinal("Shift");
            if(!reader.IsDBNull(ordinal41))
            {
                result0.Shift = reader.GetString(ordinal41);
            }

            int ordinal42 = reader.GetOrdinal("VerifiedOn");
            if(!reader.IsDBNull(ordinal42))
            {
                result0.VerifiedOn = reader.GetDateTime(ordinal42);
            }

            int ordinal43 = reader.GetOrdinal("VerifiedBy");
            if(!reader.IsDBNull(ordinal43))
            {
                result0.VerifiedBy = reader.GetString(ordinal43);
            }

            int ordinal44 = reader.GetOrdinal("SampleTonnage");
            if(!reader.IsDBNull(ordinal44))
            {
                result0.SampleTonnage = reader.GetDecimal(ordinal44);
            }

            int ordinal45 = reader.GetOrdinal("OldSampleID");
            if(!reader.IsDBNull(ordinal45))
            {
                result0.OldSampleID = reader.GetInt64(ordinal45);
            }

            int ordinal46 = reader.GetOrdinal("DumpStartDate");
            if(!reader.IsDBNull(ordinal46))
            {
                result0.DumpStartDate = reader.GetDateTime(ordinal46);
            }

            int ordinal47 = reader.GetOrdinal("DumpEndDate");
            if(!reader.IsDBNull(ordinal47))
            {
                result0.DumpEndDate = reader.GetDateTime(ordinal47);
            }

            int ordinal48 = reader.GetOrdinal("SampleingDate");
            if(!reader.IsDBNull(ordinal48))
            {
                result0.SampleingDate = reader.GetDateTime(ordinal48);
            }

            int ordinal49 = reader.GetOrdinal("StockpileNo");
            if(!reader.IsDBNull(ordinal49))
            {
                result0.StockpileNo = reader.GetString(ordinal49);
            }

            int ordinal50 = reader.GetOrdinal("CoalCondition");
            if(!reader.IsDBNull(ordinal50))
            {
                result0.CoalCondition = reader.GetString(ordinal50);
            }

            int ordinal51 = reader.GetOrdinal("CustProduct");
            if(!reader.IsDBNull(ordinal51))
            {
                result0.CustProduct = reader.GetString(ordinal51);
            }

            int ordinal52 = reader.GetOrdinal("SampledBy");
            if(!reader.IsDBNull(ordinal52))
            {
                result0.SampledBy = reader.GetString(ordinal52);
            }

            int ordinal53 = reader.GetOrdinal("InitialMass");
            if(!reader.IsDBNull(ordinal53))
            {
                result0.InitialMass = reader.GetDecimal(ordinal53);
            }

            int ordinal54 = reader.GetOrdinal("Grade");
            if(!reader.IsDBNull(ordinal54))
            {
                result0.Grade = reader.GetString(ordinal54);
            }

            int ordinal55 = reader.GetOrdinal("SampleStartTon");
            if(!reader.IsDBNull(ordinal55))
            {
                result0.SampleStartTon = reader.GetDecimal(ordinal55);
            }

            int ordinal56 = reader.GetOrdinal("SampleEndTon");
            if(!reader.IsDBNull(ordinal56))
            {
                result0.SampleEndTon = reader.GetDecimal(ordinal56);
            }

            int ordinal57 = reader.GetOrdinal("Product");
            if(!reader.IsDBNull(ordinal57))
            {
                result0.Product = reader.GetString(ordinal57);
            }

            int ordinal58 = reader.GetOrdinal("HoleNumber");
            if(!reader.IsDBNull(ordinal58))
            {
                result0.HoleNumber = reader.GetString(ordinal58);
            }

            int ordinal59 = reader.GetOrdinal("FromDepth");
            if(!reader.IsDBNull(ordinal59))
            {
                result0.FromDepth = reader.GetDecimal(ordinal59);
            }

            int ordinal60 = reader.GetOrdinal("ToDepth");
            if(!reader.IsDBNull(ordinal60))
            {
                result0.ToDepth = reader.GetDecimal(ordinal60);
            }

            int ordinal61 = reader.GetOrdinal("Thickness");
            if(!reader.IsDBNull(ordinal61))
            {
                result0.Thickness = reader.GetDecimal(ordinal61);
            }

            int ordinal62 = reader.GetOrdinal("LinearRecovery");
            if(!reader.IsDBNull(ordinal62))
            {
                result0.LinearRecovery = reader.GetDecimal(ordinal62);
            }

            int ordinal63 = reader.GetOrdinal("Seam");
            if(!reader.IsDBNull(ordinal63))
            {
                result0.Seam = reader.GetString(ordinal63);
            }

            int ordinal64 = reader.GetOrdinal("Ply");
            if(!reader.IsDBNull(ordinal64))
            {
                result0.Ply = reader.GetString(ordinal64);
            }

            int ordinal65 = reader.GetOrdinal("CoreSize");
            if(!reader.IsDBNull(ordinal65))
            {
                result0.CoreSize = reader.GetDecimal(ordinal65);
            }

            int ordinal66 = reader.GetOrdinal("Drum");
            if(!reader.IsDBNull(ordinal66))
            {
                result0.Drum = reader.GetString(ordinal66);
            }

            int ordinal67 = reader.GetOrdinal("Easting");
            if(!reader.IsDBNull(ordinal67))
            {
                result0.Easting = reader.GetString(ordinal67);
            }

            int ordinal68 = reader.GetOrdinal("Northing");
            if(!reader.IsDBNull(ordinal68))
            {
                result0.Northing = reader.GetString(ordinal68);
            }

            int ordinal69 = reader.GetOrdinal("DispatchDate");
            if(!reader.IsDBNull(ordinal69))
            {
                result0.DispatchDate = reader.GetDateTime(ordinal69);
            }

            int ordinal70 = reader.GetOrdinal("Stage");
            if(!reader.IsDBNull(ordinal70))
            {
                result0.Stage = reader.GetInt32(ordinal70);
            }

            int ordinal71 = reader.GetOrdinal("Priority");
            if(!reader.IsDBNull(ordinal71))
            {
                result0.Priority = reader.GetInt32(ordinal71);
            }

            int ordinal72 = reader.GetOrdinal("ParentSampleID");
            if(!reader.IsDBNull(ordinal72))
            {
                result0.ParentSampleID = reader.GetInt64(ordinal72);
            }

            int ordinal73 = reader.GetOrdinal("JobWorkflowID");
            if(!reader.IsDBNull(ordinal73))
            {
                result0.JobWorkflowID = reader.GetInt32(ordinal73);
            }

            int ordinal74 = reader.GetOrdinal("ComposedSampleIDs");
            if(!reader.IsDBNull(ordinal74))
            {
                // This is copied as a single raw string, and any list inside it is not split or
                // parsed here.
                result0.ComposedSampleIDs = reader.GetString(ordinal74);
            }

            int ordinal75 = reader.GetOrdinal("CoreDiameter");
            if(!reader.IsDBNull(ordinal75))
            {
                result0.CoreDiameter = reader.GetDecimal(ordinal75);
            }

            int ordinal76 = reader.GetOrdinal("DepartmentID");
            if(!reader.IsDBNull(ordinal76))
            {
                result0.DepartmentID = reader.GetInt32(ordinal76);
            }

            int ordinal77 = reader.GetOrdinal("VFBottle");
            if(!reader.IsDBNull(ordinal77))
            {
                result0.VFBottle = reader.GetBoolean(ordinal77);
            }

            int ordinal78 = reader.GetOrdinal("SentFrom");
            if(!reader.IsDBNull(ordinal78))
            {
                result0.SentFrom = reader.GetString(ordinal78);
            }

            int ordinal79 = reader.GetOrdinal("SentBy");
            if(!reader.IsDBNull(ordinal79))
            {
                result0.SentBy = reader.GetString(ordinal79);
            }

            int ordinal80 = reader.GetOrdinal("SentOn");
            if(!reader.IsDBNull(ordinal80))
            {
                result0.SentOn = reader.GetDateTime(ordinal80);
            }

            int ordinal81 = reader.GetOrdinal("SampleInfo");
            if(!reader.IsDBNull(ordinal81))
            {
                result0.SampleInfo = reader.GetString(ordinal81);
            }

            int ordinal82 = reader.GetOrdinal("CollectedBy");
            if(!reader.IsDBNull(ordinal82))
            {
                result0.CollectedBy = reader.GetString(ordinal82);
            }

            int ordinal83 = reader.GetOrdinal("CollectedOn");
            if(!reader.IsDBNull(ordinal83))
            {
                result0.CollectedOn = reader.GetDateTime(ordinal83);
            }

            int ordinal84 = reader.GetOrdinal("SubmittedBy");
            if(!reader.IsDBNull(ordinal84))
            {
                result0.SubmittedBy = reader.GetString(ordinal84);
            }

            int ordinal85 = reader.GetOrdinal("SubmittedOn");
            if(!reader.IsDBNull(ordinal85))
            {
                result0.SubmittedOn = reader.GetDateTime(ordinal85);
            }

            int ordinal86 = reader.GetOrdinal("CollectedFrom");
            if(!reader.IsDBNull(ordinal86))
            {
                result0.CollectedFrom = reader.GetString(ordinal86);
            }

            int ordinal87 = reader.GetOrdinal("JobFieldTemplateID");
            if(!reader.IsDBNull(ordinal87))
            {
                result0.JobFieldTemplateID = reader.GetInt32(ordinal87);
            }

            int ordinal88 = reader.GetOrdinal("SiteID");
            if(!reader.IsDBNull(ordinal88))
            {
                result0.SiteID = reader.GetInt32(ordinal88);
            }

            int ordinal89 = reader.GetOrdinal("SubSiteID");
            if(!reader.IsDBNull(ordinal89))
            {
                result0.SubSiteID = reader.GetInt32(ordinal89);
            }

            int ordinal90 = reader.GetOrdinal("AssetPartID");
            if(!reader.IsDBNull(ordinal90))
            {
                result0.AssetPartID = reader.GetInt32(ordinal90);
            }

            // The Sample is returned even when every column was null, so a row is never rejected
            // at this point.
            return result0;
        }
    }
}
