/*
 * Turns the row a data reader is currently on into a new Sample entity by copying many named
 * columns onto matching properties. For each column, Construct looks up the column's position by
 * name and skips the column when it holds a database null. Otherwise it reads the value with the
 * typed getter that matches the property. Two columns, ChartSetID and AssetPartID, go through the
 * generic GetDataValue helper instead. The factory keeps no state, so one instance can build
 * entities from any number of rows, one call per row.
 */
using System;
using System.Data;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
   /// <summary>
   /// Implements the domain object factory contract for the Sample entity. Being internal, it is
   /// visible only inside its own assembly, and having no fields, it carries nothing from one call
   /// to the next.
   /// </summary>
   internal sealed class GetSampleBySampleIDFactory : IDomainObjectFactory<BusinessEntities.Sample>
   {
      #region Creation methods

      /// <summary>
      /// Contructs a <see cref="Sample"/> object for the specified data reader.
      /// </summary>
      /// <param name="reader">The given data reader.</param>
      public BusinessEntities.Sample Construct(IDataReader reader)
      {
         // A fresh entity is created on every call. Any property whose column turns out to be null
         // keeps the value a new Sample starts with, never a value left over from an earlier row.
         // Construct reads only the row the reader currently points at. The caller must already
         // have called Read, and it stays responsible for advancing and closing the reader,
         // because nothing here moves or disposes it.
         var sample = new BusinessEntities.Sample();
         // The ordinal variable is reused for every column. GetOrdinal throws
         // IndexOutOfRangeException when a name is not in the result set. Every column named below
         // must therefore be returned by the query even when its value is null, and dropping one
         // column breaks construction of the whole entity, not just one property. Because lookup
         // is by name, the order of columns in the result set does not matter.
         var ordinal = reader.GetOrdinal("CatchWeigth");
         // The null check has to come before the typed read, because typed getters cannot return a
         // database null. For example, a NULL CatchWeigth leaves the property untouched, while a
         // stored true bit sets it to true.
         if (!reader.IsDBNull(ordinal))
            sample.CatchWeigth = reader.GetBoolean(ordinal);
         ordinal = reader.GetOrdinal("ClientSampleNo");
         if (!reader.IsDBNull(ordinal))
            sample.ClientSampleNo = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("CreatedBy");
         if (!reader.IsDBNull(ordinal))
            sample.CreatedBy = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("CreatedOn");
         if (!reader.IsDBNull(ordinal))
            sample.CreatedOn = reader.GetDateTime(ordinal);
         // Flags, JobID, SampleBarcode, SampleID, OldSampleID and ParentSampleID are read with
         // GetInt64, so their columns must hold 64-bit integers. A provider that performs no
         // conversion, such as SqlDataReader, throws InvalidCastException if one of them were
         // stored as a 32-bit int.
         ordinal = reader.GetOrdinal("Flags");
         if (!reader.IsDBNull(ordinal))
            sample.Flags = reader.GetInt64(ordinal);
         ordinal = reader.GetOrdinal("JobID");
         if (!reader.IsDBNull(ordinal))
            sample.JobID = reader.GetInt64(ordinal);
         ordinal = reader.GetOrdinal("LastUpdatedBy");
         if (!reader.IsDBNull(ordinal))
            sample.LastUpdatedBy = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("LastUpdatedOn");
         if (!reader.IsDBNull(ordinal))
            sample.LastUpdatedOn = reader.GetDateTime(ordinal);
         // LocationID and most other ID, count and code columns use GetInt32, so their columns
         // must be 32-bit integers. With a provider that does not convert, a column declared with
         // a different integer width throws here; the value is not widened or narrowed.
         ordinal = reader.GetOrdinal("LocationID");
         if (!reader.IsDBNull(ordinal))
            sample.LocationID = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("Prefix");
         if (!reader.IsDBNull(ordinal))
            sample.Prefix = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("SampleBarcode");
         if (!reader.IsDBNull(ordinal))
            sample.SampleBarcode = reader.GetInt64(ordinal);
         ordinal = reader.GetOrdinal("SampleCategoryID");
         if (!reader.IsDBNull(ordinal))
            sample.SampleCategoryID = reader.GetInt32(ordinal);
         // Like every other column here, SampleID sits behind the null check. A row with a null
         // key therefore yields an entity with its initial SampleID instead of an exception.
         ordinal = reader.GetOrdinal("SampleID");
         if (!reader.IsDBNull(ordinal))
            sample.SampleID = reader.GetInt64(ordinal);
         ordinal = reader.GetOrdinal("SampleSequence");
         if (!reader.IsDBNull(ordinal))
            sample.SampleSequence = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("StatusID");
         if (!reader.IsDBNull(ordinal))
            sample.StatusID = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("Suffix");
         if (!reader.IsDBNull(ordinal))
            sample.Suffix = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("JobSampleConfigurationID");
         if (!reader.IsDBNull(ordinal))
            sample.JobSampleConfigurationID = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("CTAT");
         if (!reader.IsDBNull(ordinal))
            sample.CTAT = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("EFD");
         if (!reader.IsDBNull(ordinal))
            sample.EFD = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("SpecType");
         if (!reader.IsDBNull(ordinal))
            sample.SpecType = reader.GetString(ordinal);
         // Mass, tonnage, depth and size columns such as EstTopSize use GetDecimal, so their
         // values stay exact. A stored 12.500, for example, arrives as 12.500m with no
         // floating-point rounding.
         ordinal = reader.GetOrdinal("EstTopSize");
         if (!reader.IsDBNull(ordinal))
            sample.EstTopSize = reader.GetDecimal(ordinal);
         ordinal = reader.GetOrdinal("NumberOfBags");
         if (!reader.IsDBNull(ordinal))
            sample.NumberOfBags = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("SampleStation");
         if (!reader.IsDBNull(ordinal))
            sample.SampleStation = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("MassReceived");
         if (!reader.IsDBNull(ordinal))
            sample.MassReceived = reader.GetDecimal(ordinal);
         ordinal = reader.GetOrdinal("SubmissionID");
         if (!reader.IsDBNull(ordinal))
            sample.SubmissionID = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("Description");
         if (!reader.IsDBNull(ordinal))
            sample.Description = reader.GetString(ordinal);
         // TrainNumber, ConsignmentNumber and similar numbering columns are copied as text.
         // Leading zeros and mixed letter-and-digit formats therefore pass through unchanged.
         ordinal = reader.GetOrdinal("TrainNumber");
         if (!reader.IsDBNull(ordinal))
            sample.TrainNumber = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("ConsignmentNumber");
         if (!reader.IsDBNull(ordinal))
            sample.ConsignmentNumber = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("NumberOfWagons");
         if (!reader.IsDBNull(ordinal))
            sample.NumberOfWagons = reader.GetInt32(ordinal);
         // The timestamps and user names that follow come in pairs, such as ReceivedOn with
         // ReceivedBy and ApprovedOn with ApprovedBy. Each column is checked separately, so a date
         // can be set while its matching user stays unset, or the other way round.
         ordinal = reader.GetOrdinal("ReceivedOn");
         if (!reader.IsDBNull(ordinal))
            sample.ReceivedOn = reader.GetDateTime(ordinal);
         ordinal = reader.GetOrdinal("ReceivedBy");
         if (!reader.IsDBNull(ordinal))
            sample.ReceivedBy = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("ApprovedOn");
         if (!reader.IsDBNull(ordinal))
            sample.ApprovedOn = reader.GetDateTime(ordinal);
         ordinal = reader.GetOrdinal("ApprovedBy");
         if (!reader.IsDBNull(ordinal))
            sample.ApprovedBy = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("ReportedOn");
         if (!reader.IsDBNull(ordinal))
            sample.ReportedOn = reader.GetDateTime(ordinal);
         ordinal = reader.GetOrdinal("ReportedBy");
         if (!reader.IsDBNull(ordinal))
            sample.ReportedBy = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("InvoicedOn");
         if (!reader.IsDBNull(ordinal))
            sample.InvoicedOn = reader.GetDateTime(ordinal);
         ordinal = reader.GetOrdinal("InvoicedBy");
         if (!reader.IsDBNull(ordinal))
            sample.InvoicedBy = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("CancelledOn");
         if (!reader.IsDBNull(ordinal))
            sample.CancelledOn = reader.GetDateTime(ordinal);
         ordinal = reader.GetOrdinal("CancelledBy");
         if (!reader.IsDBNull(ordinal))
            sample.CancelledBy = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("SampleMethod");
         if (!reader.IsDBNull(ordinal))
            sample.SampleMethod = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("InvoiceID");
         if (!reader.IsDBNull(ordinal))
            sample.InvoiceID = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("Shift");
         if (!reader.IsDBNull(ordinal))
            sample.Shift = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("VerifiedOn");
         if (!reader.IsDBNull(ordinal))
            sample.VerifiedOn = reader.GetDateTime(ordinal);
         ordinal = reader.GetOrdinal("VerifiedBy");
         if (!reader.IsDBNull(ordinal))
            sample.VerifiedBy = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("SampleTonnage");
         if (!reader.IsDBNull(ordinal))
            sample.SampleTonnage = reader.GetDecimal(ordinal);
         ordinal = reader.GetOrdinal("OldSampleID");
         if (!reader.IsDBNull(ordinal))
            sample.OldSampleID = reader.GetInt64(ordinal);
         ordinal = reader.GetOrdinal("DumpStartDate");
         if (!reader.IsDBNull(ordinal))
            sample.DumpStartDate = reader.GetDateTime(ordinal);
         ordinal = reader.GetOrdinal("DumpEndDate");
         if (!reader.IsDBNull(ordinal))
            sample.DumpEndDate = reader.GetDateTime(ordinal);
         // SampleingDate is matched by that exact spelling both as the column name and as the
         // property. Renaming only one side breaks the mapping, either at compile time or through
         // GetOrdinal at run time.
         ordinal = reader.GetOrdinal("SampleingDate");
         if (!reader.IsDBNull(ordinal))
            sample.SampleingDate = reader.GetDateTime(ordinal);
         ordinal = reader.GetOrdinal("StockpileNo");
         if (!reader.IsDBNull(ordinal))
            sample.StockpileNo = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("CoalCondition");
         if (!reader.IsDBNull(ordinal))
            sample.CoalCondition = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("CustProduct");
         if (!reader.IsDBNull(ordinal))
            sample.CustProduct = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("SampledBy");
         if (!reader.IsDBNull(ordinal))
            sample.SampledBy = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("InitialMass");
         if (!reader.IsDBNull(ordinal))
            sample.InitialMass = reader.GetDecimal(ordinal);
         ordinal = reader.GetOrdinal("Grade");
         if (!reader.IsDBNull(ordinal))
            sample.Grade = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("SampleStartTon");
         if (!reader.IsDBNull(ordinal))
            sample.SampleStartTon = reader.GetDecimal(ordinal);
         ordinal = reader.GetOrdinal("SampleEndTon");
         if (!reader.IsDBNull(ordinal))
            sample.SampleEndTon = reader.GetDecimal(ordinal);
         ordinal = reader.GetOrdinal("Product");
         if (!reader.IsDBNull(ordinal))
            sample.Product = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("HoleNumber");
         if (!reader.IsDBNull(ordinal))
            sample.HoleNumber = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("FromDepth");
         if (!reader.IsDBNull(ordinal))
            sample.FromDepth = reader.GetDecimal(ordinal);
         ordinal = reader.GetOrdinal("ToDepth");
         if (!reader.IsDBNull(ordinal))
            sample.ToDepth = reader.GetDecimal(ordinal);
         ordinal = reader.GetOrdinal("Thickness");
         if (!reader.IsDBNull(ordinal))
            sample.Thickness = reader.GetDecimal(ordinal);
         ordinal = reader.GetOrdinal("LinearRecovery");
         if (!reader.IsDBNull(ordinal))
            sample.LinearRecovery = reader.GetDecimal(ordinal);
         ordinal = reader.GetOrdinal("Seam");
         if (!reader.IsDBNull(ordinal))
            sample.Seam = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("Ply");
         if (!reader.IsDBNull(ordinal))
            sample.Ply = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("CoreSize");
         if (!reader.IsDBNull(ordinal))
            sample.CoreSize = reader.GetDecimal(ordinal);
         ordinal = reader.GetOrdinal("Drum");
         if (!reader.IsDBNull(ordinal))
            sample.Drum = reader.GetString(ordinal);
         // Easting and Northing are read as strings rather than numbers, so no numeric parsing or
         // range check happens in this method.
         ordinal = reader.GetOrdinal("Easting");
         if (!reader.IsDBNull(ordinal))
            sample.Easting = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("Northing");
         if (!reader.IsDBNull(ordinal))
            sample.Northing = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("DispatchDate");
         if (!reader.IsDBNull(ordinal))
            sample.DispatchDate = reader.GetDateTime(ordinal);
         ordinal = reader.GetOrdinal("Stage");
         if (!reader.IsDBNull(ordinal))
            sample.Stage = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("Priority");
         if (!reader.IsDBNull(ordinal))
            sample.Priority = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("ParentSampleID");
         if (!reader.IsDBNull(ordinal))
            sample.ParentSampleID = reader.GetInt64(ordinal);
         ordinal = reader.GetOrdinal("JobWorkflowID");
         if (!reader.IsDBNull(ordinal))
            sample.JobWorkflowID = reader.GetInt32(ordinal);
         // ComposedSampleIDs is taken as a single string; this method does not split it into
         // individual sample IDs.
         ordinal = reader.GetOrdinal("ComposedSampleIDs");
         if (!reader.IsDBNull(ordinal))
            sample.ComposedSampleIDs = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("CoreDiameter");
         if (!reader.IsDBNull(ordinal))
            sample.CoreDiameter = reader.GetDecimal(ordinal);
         ordinal = reader.GetOrdinal("DepartmentID");
         if (!reader.IsDBNull(ordinal))
            sample.DepartmentID = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("SealNumber");
         if (!reader.IsDBNull(ordinal))
            sample.SealNumber = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("RetainedSealNumber");
         if (!reader.IsDBNull(ordinal))
            sample.RetainedSealNumber = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("ProductID");
         if (!reader.IsDBNull(ordinal))
            sample.ProductID = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("ProductGradeID");
         if (!reader.IsDBNull(ordinal))
            sample.ProductGradeID = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("ProductSulphurContent");
         if (!reader.IsDBNull(ordinal))
            sample.ProductSulphurContent = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("SamplingPointID");
         if (!reader.IsDBNull(ordinal))
            sample.SamplingPointID = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("VFBottle");
         // VFBottle and CatchWeigth are the only values read with GetBoolean, so both columns must
         // hold a boolean, bit-style type.
         if (!reader.IsDBNull(ordinal))
            sample.VFBottle = reader.GetBoolean(ordinal);
         ordinal = reader.GetOrdinal("SentFrom");
         if (!reader.IsDBNull(ordinal))
            sample.SentFrom = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("SentBy");
         if (!reader.IsDBNull(ordinal))
            sample.SentBy = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("SentOn");
         if (!reader.IsDBNull(ordinal))
            sample.SentOn = reader.GetDateTime(ordinal);
         ordinal = reader.GetOrdinal("LotRef");
         if (!reader.IsDBNull(ordinal))
            sample.LotRef = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("SourceSystemSampleID");
         if (!reader.IsDBNull(ordinal))
            sample.SourceSystemSampleID = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("DivisionID");
         // DivisionID is the only column read with GetInt16, so its column must be a 16-bit
         // integer. Reading it with a wider getter would throw under a provider that does not
         // convert.
         if (!reader.IsDBNull(ordinal))
            sample.DivisionID = reader.GetInt16(ordinal);
         ordinal = reader.GetOrdinal("SampleTypeID");
         if (!reader.IsDBNull(ordinal))
            sample.SampleTypeID = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("AssetID");
         if (!reader.IsDBNull(ordinal))
            sample.AssetID = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("AssetNameOther");
         if (!reader.IsDBNull(ordinal))
            sample.AssetNameOther = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("ProductOther");
         if (!reader.IsDBNull(ordinal))
            sample.ProductOther = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("DueDate");
         if (!reader.IsDBNull(ordinal))
            sample.DueDate = reader.GetDateTime(ordinal);
         ordinal = reader.GetOrdinal("DateCompleted");
         if (!reader.IsDBNull(ordinal))
            sample.DateCompleted = reader.GetDateTime(ordinal);
         ordinal = reader.GetOrdinal("CompletedBy");
         if (!reader.IsDBNull(ordinal))
            sample.CompletedBy = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("FinalCondition");
         if (!reader.IsDBNull(ordinal))
            sample.FinalCondition = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("FinalConditionColor");
         if (!reader.IsDBNull(ordinal))
            sample.FinalConditionColor = reader.GetString(ordinal);
         // ChartSetID breaks the ordinal-and-null-check pattern: it is fetched by column name
         // through the generic GetDataValue helper. What happens on a missing column or a database
         // null is therefore decided by that helper, not by an IsDBNull guard. The property is
         // assigned unconditionally with whatever the helper returns.
         sample.ChartSetID = reader.GetDataValue<long>("ChartSetID");
         ordinal = reader.GetOrdinal("SampleInfo");
         if (!reader.IsDBNull(ordinal))
            sample.SampleInfo = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("CollectedBy");
         if (!reader.IsDBNull(ordinal))
            sample.CollectedBy = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("CollectedOn");
         if (!reader.IsDBNull(ordinal))
            sample.CollectedOn = reader.GetDateTime(ordinal);
         ordinal = reader.GetOrdinal("SubmittedBy");
         if (!reader.IsDBNull(ordinal))
            sample.SubmittedBy = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("SubmittedOn");
         if (!reader.IsDBNull(ordinal))
            sample.SubmittedOn = reader.GetDateTime(ordinal);
         ordinal = reader.GetOrdinal("CollectedFrom");
         if (!reader.IsDBNull(ordinal))
            sample.CollectedFrom = reader.GetString(ordinal);
         ordinal = reader.GetOrdinal("JobFieldTemplateID");
         if (!reader.IsDBNull(ordinal))
            sample.JobFieldTemplateID = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("SiteID");
         if (!reader.IsDBNull(ordinal))
            sample.SiteID = reader.GetInt32(ordinal);
         ordinal = reader.GetOrdinal("SubSiteID");
         if (!reader.IsDBNull(ordinal))
            sample.SubSiteID = reader.GetInt32(ordinal);
         // AssetPartID goes through the same helper with a nullable int type argument, so the
         // result has room to be null. As with ChartSetID, the property is always assigned, never
         // skipped.
         sample.AssetPartID = reader.GetDataValue<int?>("AssetPartID");
         // The entity is returned built from this single row, and the reader is left on that same
         // row for the caller to advance.
         return sample;
      }
      #endregion
   }
}
