/*
 * Turns a Sample business entity into an Enterprise Library stored-procedure command for
 * "UpdateSample", and translates that command's parameter names back to Sample property names.
 * ConstructUpdateCommand reads the entity's properties one at a time. For each one it adds a named
 * input parameter, either typed but with no value, or carrying the property's value.
 * MapDbParameterToBusinessEntityProperty is the reverse lookup over those same names, so a caller
 * holding a parameter name can find the entity property it came from. Neither method keeps state
 * between calls, and the command is returned unexecuted for the caller to run.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlTypes;

namespace BraveNor.LIMS.DAL.DataAccess.SampleRepositoryArtifacts
{
    /// <summary>
    /// Implements both the update-command contract for Sample and the parameter-to-property name
    /// mapping. The class has no fields, so one instance can build any number of commands, and its
    /// two methods can be called in either order.
    /// </summary>
    internal class SampleUpdateFactory : IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.Sample>, IDbToBusinessEntityNameMapper
    { 
	    /// <summary>
	    /// Builds, but does not execute, the "UpdateSample" command for one sample. Every parameter
	    /// is added as an input, and its name is the key that
	    /// MapDbParameterToBusinessEntityProperty accepts, so renaming a parameter here means
	    /// changing its case in that switch too. The sample argument is first dereferenced when
	    /// CatchWeigth is read, so a null sample fails after the command is created but before any
	    /// parameter is added.
	    /// </summary>
	    public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.Sample sample)
		{
			// Asks db for a stored-procedure command named "UpdateSample". Each parameter below is
			// attached to this one command through the same db object, and nothing else touches
			// the command before it is returned.
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateSample");

			// Pattern for nullable value properties. When HasValue is false, the three-argument
			// AddInParameter overload declares the parameter with only its name and DbType and
			// supplies no value; otherwise the four-argument overload passes the value. For
			// example, CatchWeigth null gives a Boolean "catchWeigth" parameter with no value,
			// while CatchWeigth true gives the same parameter carrying true. Both branches add the
			// parameter, so the command ends up with the same set of names whatever the entity
			// holds.
			if(!sample.CatchWeigth.HasValue)
				db.AddInParameter(dbCommand, "catchWeigth", DbType.Boolean);
			else
				db.AddInParameter(dbCommand, "catchWeigth", DbType.Boolean, sample.CatchWeigth);
			
			// Pattern for string properties. Only a null reference takes the value-less branch;
			// any non-null string, whatever its content, is passed as the value. The test is
			// therefore == null rather than HasValue.
			if(sample.ClientSampleNo==null)
				db.AddInParameter(dbCommand, "clientSampleNo", DbType.String);
			else
				db.AddInParameter(dbCommand, "clientSampleNo", DbType.String, sample.ClientSampleNo);
			
			if(sample.CreatedBy==null)
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "createdBy", DbType.String, sample.CreatedBy);
			
			// Date properties follow the nullable pattern with DbType.DateTime. No conversion or
			// range check is made here; whatever DateTime the entity holds is handed to
			// AddInParameter as is.
			if(!sample.CreatedOn.HasValue)
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, sample.CreatedOn);
			
			// Flags is declared as Int64. Flags = 5 yields "flags" carrying 5, and Flags null
			// yields "flags" with no value.
			if(!sample.Flags.HasValue)
				db.AddInParameter(dbCommand, "flags", DbType.Int64);
			else
				db.AddInParameter(dbCommand, "flags", DbType.Int64, sample.Flags);
			
				// JobID has no null or HasValue branch. Its value is passed to the four-argument
				// overload unconditionally, whatever the property holds.
				db.AddInParameter(dbCommand, "jobID", DbType.Int64, sample.JobID);
			
			if(sample.LastUpdatedBy==null)
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, sample.LastUpdatedBy);
			
			if(!sample.LastUpdatedOn.HasValue)
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, sample.LastUpdatedOn);
			
				// LocationID, like JobID, is added unconditionally as Int32 with no test for a
				// missing value.
				db.AddInParameter(dbCommand, "locationID", DbType.Int32, sample.LocationID);
			
			if(sample.Prefix==null)
				db.AddInParameter(dbCommand, "prefix", DbType.String);
			else
				db.AddInParameter(dbCommand, "prefix", DbType.String, sample.Prefix);
			
			if(!sample.SampleBarcode.HasValue)
				db.AddInParameter(dbCommand, "sampleBarcode", DbType.Int64);
			else
				db.AddInParameter(dbCommand, "sampleBarcode", DbType.Int64, sample.SampleBarcode);
			
				// SampleCategoryID is also sent unconditionally, as Int32.
				db.AddInParameter(dbCommand, "sampleCategoryID", DbType.Int32, sample.SampleCategoryID);
			
				// sampleID is added as an ordinary input parameter of type Int64, not an output,
				// and has no null branch.
				db.AddInParameter(dbCommand, "sampleID", DbType.Int64, sample.SampleID);
			
			if(!sample.SampleSequence.HasValue)
				db.AddInParameter(dbCommand, "sampleSequence", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "sampleSequence", DbType.Int32, sample.SampleSequence);
			
			if(!sample.StatusID.HasValue)
				db.AddInParameter(dbCommand, "statusID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "statusID", DbType.Int32, sample.StatusID);
			
			if(sample.Suffix==null)
				db.AddInParameter(dbCommand, "suffix", DbType.String);
			else
				db.AddInParameter(dbCommand, "suffix", DbType.String, sample.Suffix);
			
			if(!sample.JobSampleConfigurationID.HasValue)
				db.AddInParameter(dbCommand, "jobSampleConfigurationID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "jobSampleConfigurationID", DbType.Int32, sample.JobSampleConfigurationID);
			
			// The names cTAT and eFD keep a lower-case first letter followed by the property's
			// remaining capitals. The exact spelling matters, because
			// MapDbParameterToBusinessEntityProperty matches names case-sensitively.
			if(!sample.CTAT.HasValue)
				db.AddInParameter(dbCommand, "cTAT", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "cTAT", DbType.Int32, sample.CTAT);
			
			if(!sample.EFD.HasValue)
				db.AddInParameter(dbCommand, "eFD", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "eFD", DbType.Int32, sample.EFD);
			
			if(sample.SpecType==null)
				db.AddInParameter(dbCommand, "specType", DbType.String);
			else
				db.AddInParameter(dbCommand, "specType", DbType.String, sample.SpecType);
			
			// Decimal properties are declared with DbType.Decimal only; this method sets no
			// precision or scale on the parameter.
			if(!sample.EstTopSize.HasValue)
				db.AddInParameter(dbCommand, "estTopSize", DbType.Decimal);
			else
				db.AddInParameter(dbCommand, "estTopSize", DbType.Decimal, sample.EstTopSize);
			
			if(!sample.NumberOfBags.HasValue)
				db.AddInParameter(dbCommand, "numberOfBags", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "numberOfBags", DbType.Int32, sample.NumberOfBags);
			
			if(sample.SampleStation==null)
				db.AddInParameter(dbCommand, "sampleStation", DbType.String);
			else
				db.AddInParameter(dbCommand, "sampleStation", DbType.String, sample.SampleStation);
			
			// MassReceived follows the same decimal pattern: declared without a value when
			// HasValue is false, and carrying the decimal otherwise.
			if(!sample.MassReceived.HasValue)
				db.AddInParameter(dbCommand, "massReceived", DbType.Decimal);
			else
				db.AddInParameter(dbCommand, "massReceived", DbType.Decimal, sample.MassReceived);
			
			if(!sample.SubmissionID.HasValue)
				db.AddInParameter(dbCommand, "submissionID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "submissionID", DbType.Int32, sample.SubmissionID);
			
			if(sample.Description==null)
				db.AddInParameter(dbCommand, "description", DbType.String);
			else
				db.AddInParameter(dbCommand, "description", DbType.String, sample.Description);
			
			if(sample.TrainNumber==null)
				db.AddInParameter(dbCommand, "trainNumber", DbType.String);
			else
				db.AddInParameter(dbCommand, "trainNumber", DbType.String, sample.TrainNumber);
			
			if(sample.ConsignmentNumber==null)
				db.AddInParameter(dbCommand, "consignmentNumber", DbType.String);
			else
				db.AddInParameter(dbCommand, "consignmentNumber", DbType.String, sample.ConsignmentNumber);
			
			// NumberOfWagons is an Int32 count. This method passes it as given and does not check
			// for negative values.
			if(!sample.NumberOfWagons.HasValue)
				db.AddInParameter(dbCommand, "numberOfWagons", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "numberOfWagons", DbType.Int32, sample.NumberOfWagons);
			
			if(!sample.ReceivedOn.HasValue)
				db.AddInParameter(dbCommand, "receivedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "receivedOn", DbType.DateTime, sample.ReceivedOn);
			
			if(sample.ReceivedBy==null)
				db.AddInParameter(dbCommand, "receivedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "receivedBy", DbType.String, sample.ReceivedBy);
			
			if(!sample.ApprovedOn.HasValue)
				db.AddInParameter(dbCommand, "approvedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "approvedOn", DbType.DateTime, sample.ApprovedOn);
			
			if(sample.ApprovedBy==null)
				db.AddInParameter(dbCommand, "approvedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "approvedBy", DbType.String, sample.ApprovedBy);
			
			if(!sample.ReportedOn.HasValue)
				db.AddInParameter(dbCommand, "reportedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "reportedOn", DbType.DateTime, sample.ReportedOn);
			
			if(sample.ReportedBy==null)
				db.AddInParameter(dbCommand, "reportedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "reportedBy", DbType.String, sample.ReportedBy);
			
			if(!sample.InvoicedOn.HasValue)
				db.AddInParameter(dbCommand, "invoicedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "invoicedOn", DbType.DateTime, sample.InvoicedOn);
			
			if(sample.InvoicedBy==null)
				db.AddInParameter(dbCommand, "invoicedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "invoicedBy", DbType.String, sample.InvoicedBy);
			
			if(!sample.CancelledOn.HasValue)
				db.AddInParameter(dbCommand, "cancelledOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "cancelledOn", DbType.DateTime, sample.CancelledOn);
			
			if(sample.CancelledBy==null)
				db.AddInParameter(dbCommand, "cancelledBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "cancelledBy", DbType.String, sample.CancelledBy);
			
			if(sample.SampleMethod==null)
				db.AddInParameter(dbCommand, "sampleMethod", DbType.String);
			else
				db.AddInParameter(dbCommand, "sampleMethod", DbType.String, sample.SampleMethod);
			
			if(!sample.InvoiceID.HasValue)
				db.AddInParameter(dbCommand, "invoiceID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "invoiceID", DbType.Int32, sample.InvoiceID);
			
			if(sample.Shift==null)
				db.AddInParameter(dbCommand, "shift", DbType.String);
			else
				db.AddInParameter(dbCommand, "shift", DbType.String, sample.Shift);
			
			if(!sample.VerifiedOn.HasValue)
				db.AddInParameter(dbCommand, "verifiedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "verifiedOn", DbType.DateTime, sample.VerifiedOn);
			
			if(sample.VerifiedBy==null)
				db.AddInParameter(dbCommand, "verifiedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "verifiedBy", DbType.String, sample.VerifiedBy);
			
			if(!sample.SampleTonnage.HasValue)
				db.AddInParameter(dbCommand, "sampleTonnage", DbType.Decimal);
			else
				db.AddInParameter(dbCommand, "sampleTonnage", DbType.Decimal, sample.SampleTonnage);
			
			if(!sample.DumpStartDate.HasValue)
				db.AddInParameter(dbCommand, "dumpStartDate", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "dumpStartDate", DbType.DateTime, sample.DumpStartDate);
			
			if(!sample.DumpEndDate.HasValue)
				db.AddInParameter(dbCommand, "dumpEndDate", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "dumpEndDate", DbType.DateTime, sample.DumpEndDate);
			
			// The parameter "sampleingDate" uses the same spelling as the property SampleingDate
			// and the mapper's case, so all three must change together.
			if(!sample.SampleingDate.HasValue)
				db.AddInParameter(dbCommand, "sampleingDate", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "sampleingDate", DbType.DateTime, sample.SampleingDate);
			
			if(sample.StockpileNo==null)
				db.AddInParameter(dbCommand, "stockpileNo", DbType.String);
			else
				db.AddInParameter(dbCommand, "stockpileNo", DbType.String, sample.StockpileNo);
			
			if(sample.CoalCondition==null)
				db.AddInParameter(dbCommand, "coalCondition", DbType.String);
			else
				db.AddInParameter(dbCommand, "coalCondition", DbType.String, sample.CoalCondition);
			
			if(sample.CustProduct==null)
				db.AddInParameter(dbCommand, "custProduct", DbType.String);
			else
				db.AddInParameter(dbCommand, "custProduct", DbType.String, sample.CustProduct);
			
			if(sample.SampledBy==null)
				db.AddInParameter(dbCommand, "sampledBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "sampledBy", DbType.String, sample.SampledBy);
			
			// OldSampleID is tested with HasValue and declared as Int64, the same type used for
			// sampleID and parentSampleID.
			if(!sample.OldSampleID.HasValue)
				db.AddInParameter(dbCommand, "oldSampleID", DbType.Int64);
			else
				db.AddInParameter(dbCommand, "oldSampleID", DbType.Int64, sample.OldSampleID);
			
			if(!sample.InitialMass.HasValue)
				db.AddInParameter(dbCommand, "initialMass", DbType.Decimal);
			else
				db.AddInParameter(dbCommand, "initialMass", DbType.Decimal, sample.InitialMass);
			
			if(!sample.SampleStartTon.HasValue)
				db.AddInParameter(dbCommand, "sampleStartTon", DbType.Decimal);
			else
				db.AddInParameter(dbCommand, "sampleStartTon", DbType.Decimal, sample.SampleStartTon);
			
			if(!sample.SampleEndTon.HasValue)
				db.AddInParameter(dbCommand, "sampleEndTon", DbType.Decimal);
			else
				db.AddInParameter(dbCommand, "sampleEndTon", DbType.Decimal, sample.SampleEndTon);
			
			if(sample.Product==null)
				db.AddInParameter(dbCommand, "product", DbType.String);
			else
				db.AddInParameter(dbCommand, "product", DbType.String, sample.Product);
			
			if(sample.HoleNumber==null)
				db.AddInParameter(dbCommand, "holeNumber", DbType.String);
			else
				db.AddInParameter(dbCommand, "holeNumber", DbType.String, sample.HoleNumber);
			
			// FromDepth and ToDepth are sent independently as decimals. Nothing here checks that
			// one is smaller than the other.
			if(!sample.FromDepth.HasValue)
				db.AddInParameter(dbCommand, "fromDepth", DbType.Decimal);
			else
				db.AddInParameter(dbCommand, "fromDepth", DbType.Decimal, sample.FromDepth);
			
			if(!sample.ToDepth.HasValue)
				db.AddInParameter(dbCommand, "toDepth", DbType.Decimal);
			else
				db.AddInParameter(dbCommand, "toDepth", DbType.Decimal, sample.ToDepth);
			
			if(!sample.LinearRecovery.HasValue)
				db.AddInParameter(dbCommand, "linearRecovery", DbType.Decimal);
			else
				db.AddInParameter(dbCommand, "linearRecovery", DbType.Decimal, sample.LinearRecovery);
			
			if(!sample.Thickness.HasValue)
				db.AddInParameter(dbCommand, "thickness", DbType.Decimal);
			else
				db.AddInParameter(dbCommand, "thickness", DbType.Decimal, sample.Thickness);
			
			if(sample.Seam==null)
				db.AddInParameter(dbCommand, "seam", DbType.String);
			else
				db.AddInParameter(dbCommand, "seam", DbType.String, sample.Seam);
			
			if(sample.Ply==null)
				db.AddInParameter(dbCommand, "ply", DbType.String);
			else
				db.AddInParameter(dbCommand, "ply", DbType.String, sample.Ply);
			
			if(!sample.CoreSize.HasValue)
				db.AddInParameter(dbCommand, "coreSize", DbType.Decimal);
			else
				db.AddInParameter(dbCommand, "coreSize", DbType.Decimal, sample.CoreSize);
			
			if(sample.Drum==null)
				db.AddInParameter(dbCommand, "drum", DbType.String);
			else
				db.AddInParameter(dbCommand, "drum", DbType.String, sample.Drum);
			
			// Easting and Northing are strings, not numbers, so they take the null-reference test
			// rather than HasValue.
			if(sample.Easting==null)
				db.AddInParameter(dbCommand, "easting", DbType.String);
			else
				db.AddInParameter(dbCommand, "easting", DbType.String, sample.Easting);
			
			if(sample.Northing==null)
				db.AddInParameter(dbCommand, "northing", DbType.String);
			else
				db.AddInParameter(dbCommand, "northing", DbType.String, sample.Northing);
			
			if(!sample.DispatchDate.HasValue)
				db.AddInParameter(dbCommand, "dispatchDate", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "dispatchDate", DbType.DateTime, sample.DispatchDate);
			
			if(!sample.Stage.HasValue)
				db.AddInParameter(dbCommand, "stage", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "stage", DbType.Int32, sample.Stage);
			
			if(!sample.Priority.HasValue)
				db.AddInParameter(dbCommand, "priority", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "priority", DbType.Int32, sample.Priority);
			
			// ParentSampleID is Int64 like sampleID. When it has no value the parameter is
			// declared but carries nothing.
			if(!sample.ParentSampleID.HasValue)
				db.AddInParameter(dbCommand, "parentSampleID", DbType.Int64);
			else
				db.AddInParameter(dbCommand, "parentSampleID", DbType.Int64, sample.ParentSampleID);
			
			if(!sample.JobWorkflowID.HasValue)
				db.AddInParameter(dbCommand, "jobWorkflowID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "jobWorkflowID", DbType.Int32, sample.JobWorkflowID);
			
			// ComposedSampleIDs is sent as a single string parameter; this method neither splits
			// nor validates its contents.
			if(sample.ComposedSampleIDs==null)
				db.AddInParameter(dbCommand, "composedSampleIDs", DbType.String);
			else
				db.AddInParameter(dbCommand, "composedSampleIDs", DbType.String, sample.ComposedSampleIDs);
			
			if(!sample.CoreDiameter.HasValue)
				db.AddInParameter(dbCommand, "coreDiameter", DbType.Decimal);
			else
				db.AddInParameter(dbCommand, "coreDiameter", DbType.Decimal, sample.CoreDiameter);
			
			if(sample.Grade==null)
				db.AddInParameter(dbCommand, "grade", DbType.String);
			else
				db.AddInParameter(dbCommand, "grade", DbType.String, sample.Grade);
			
			if(!sample.DepartmentID.HasValue)
				db.AddInParameter(dbCommand, "departmentID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "departmentID", DbType.Int32, sample.DepartmentID);
			
				// From sealNumber through productSulphurContent, every parameter is added without
				// a null or HasValue test, so each one takes the property's current value
				// directly.
				db.AddInParameter(dbCommand, "sealNumber", DbType.String, sample.SealNumber);
			
				db.AddInParameter(dbCommand, "retainedSealNumber", DbType.String, sample.RetainedSealNumber);
			
				db.AddInParameter(dbCommand, "samplingPointID", DbType.Int32, sample.SamplingPointID);
			
				db.AddInParameter(dbCommand, "productID", DbType.Int32, sample.ProductID);
			
				db.AddInParameter(dbCommand, "productGradeID", DbType.Int32, sample.ProductGradeID);
			
				db.AddInParameter(dbCommand, "productSulphurContent", DbType.String, sample.ProductSulphurContent);
			
			// VFBottle returns to the nullable pattern. Its parameter name "vFBottle" keeps the
			// property's capital F, which the mapper's case also uses.
			if(!sample.VFBottle.HasValue)
				db.AddInParameter(dbCommand, "vFBottle", DbType.Boolean);
			else
				db.AddInParameter(dbCommand, "vFBottle", DbType.Boolean, sample.VFBottle);
			
			if(sample.SentFrom==null)
				db.AddInParameter(dbCommand, "sentFrom", DbType.String);
			else
				db.AddInParameter(dbCommand, "sentFrom", DbType.String, sample.SentFrom);
			
			if(sample.SentBy==null)
				db.AddInParameter(dbCommand, "sentBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "sentBy", DbType.String, sample.SentBy);
			
			if(!sample.SentOn.HasValue)
				db.AddInParameter(dbCommand, "sentOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "sentOn", DbType.DateTime, sample.SentOn);
			
				// From sampleTypeID down to chartSetID, every parameter is again added without a
				// null test, passing the property value as it is.
				db.AddInParameter(dbCommand, "sampleTypeID", DbType.Int32, sample.SampleTypeID);
			
				db.AddInParameter(dbCommand, "lotRef", DbType.String, sample.LotRef);
			
				db.AddInParameter(dbCommand, "sourceSystemSampleID", DbType.String, sample.SourceSystemSampleID);
			
				// divisionID is the only parameter declared as DbType.Int16, a 16-bit type whose
				// range runs from −32,768 to 32,767.
				db.AddInParameter(dbCommand, "divisionID", DbType.Int16, sample.DivisionID);
			
				db.AddInParameter(dbCommand, "productOther", DbType.String, sample.ProductOther);
			
			    // DueDate and DateCompleted are passed without a HasValue test, unlike the other
			    // dates above, so the property value goes in directly.
			    db.AddInParameter(dbCommand, "dueDate", DbType.DateTime, sample.DueDate);
			
			
			    db.AddInParameter(dbCommand, "dateCompleted", DbType.DateTime, sample.DateCompleted);
			
				db.AddInParameter(dbCommand, "completedBy", DbType.String, sample.CompletedBy);
			
				db.AddInParameter(dbCommand, "finalCondition", DbType.String, sample.FinalCondition);
			
				db.AddInParameter(dbCommand, "finalConditionColor", DbType.String, sample.FinalConditionColor);
			
				db.AddInParameter(dbCommand, "assetID", DbType.Int32, sample.AssetID);
			
				db.AddInParameter(dbCommand, "assetNameOther", DbType.String, sample.AssetNameOther);
			
				db.AddInParameter(dbCommand, "chartSetID", DbType.Int64, sample.ChartSetID);
			
			// The remaining properties, covering collection, submission, site and asset part, go
			// back to the null and HasValue pattern.
			if(sample.SampleInfo==null)
				db.AddInParameter(dbCommand, "sampleInfo", DbType.String);
			else
				db.AddInParameter(dbCommand, "sampleInfo", DbType.String, sample.SampleInfo);
			
			if(sample.CollectedBy==null)
				db.AddInParameter(dbCommand, "collectedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "collectedBy", DbType.String, sample.CollectedBy);
			
			if(!sample.CollectedOn.HasValue)
				db.AddInParameter(dbCommand, "collectedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "collectedOn", DbType.DateTime, sample.CollectedOn);
			
			if(sample.SubmittedBy==null)
				db.AddInParameter(dbCommand, "submittedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "submittedBy", DbType.String, sample.SubmittedBy);
			
			if(!sample.SubmittedOn.HasValue)
				db.AddInParameter(dbCommand, "submittedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "submittedOn", DbType.DateTime, sample.SubmittedOn);
			
			if(sample.CollectedFrom==null)
				db.AddInParameter(dbCommand, "collectedFrom", DbType.String);
			else
				db.AddInParameter(dbCommand, "collectedFrom", DbType.String, sample.CollectedFrom);
			
			if(!sample.JobFieldTemplateID.HasValue)
				db.AddInParameter(dbCommand, "jobFieldTemplateID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "jobFieldTemplateID", DbType.Int32, sample.JobFieldTemplateID);
			
			if(!sample.SiteID.HasValue)
				db.AddInParameter(dbCommand, "siteID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "siteID", DbType.Int32, sample.SiteID);
			
			if(!sample.SubSiteID.HasValue)
				db.AddInParameter(dbCommand, "subSiteID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "subSiteID", DbType.Int32, sample.SubSiteID);
				
			// AssetPartID is the last parameter added; after it, the command holds every name that
			// the mapper below recognises.
			if(!sample.AssetPartID.HasValue)
				db.AddInParameter(dbCommand, "assetPartID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "assetPartID", DbType.Int32, sample.AssetPartID);
			// The populated command goes back to the caller unexecuted. Opening a connection, any
			// transaction and execution are left to whoever runs it.
			return dbCommand;
		}

		/// <summary>
		/// Reverse lookup from a parameter name used in ConstructUpdateCommand to a Sample property
		/// name. Matching is exact and case-sensitive, as a C# string switch is, so "SampleID" with
		/// a capital S matches no case and throws.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Every parameter name added in ConstructUpdateCommand has a case here, so any name
			// read back from that command resolves. The cases are listed in a different order from
			// the command, which does not affect a switch.
			switch(dbParameter)
			{
				// Most cases return the parameter name with its first letter capitalised; for
				// example, "sampleID" gives "SampleID".
				case "sampleID":
					return "SampleID";
				case "catchWeigth":
					return "CatchWeight";
				case "clientSampleNo":
					return "ClientSampleNo";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "flags":
					return "Flags";
				case "jobID":
					return "JobID";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "prefix":
					return "Prefix";
				case "sampleBarcode":
					return "SampleBarcode";
				case "sampleCategoryID":
					return "SampleCategoryID";
				case "sampleSequence":
					return "SampleSequence";
				case "statusID":
					return "StatusID";
				case "suffix":
					return "Suffix";
				case "jobSampleConfigurationID":
					return "JobSampleConfigurationID";
				case "cTAT":
					return "CTAT";
				case "eFD":
					return "EFD";
				case "specType":
					return "SpecType";
				case "estTopSize":
					return "EstTopSize";
				case "numberOfBags":
					return "NumberOfBags";
				case "sampleStation":
					return "SampleStation";
				case "massReceived":
					return "MassReceived";
				case "submissionID":
					return "SubmissionID";
				case "description":
					return "Description";
				case "trainNumber":
					return "TrainNumber";
				case "consignmentNumber":
					return "ConsignmentNumber";
				case "numberOfWagons":
					return "NumberOfWagons";
				case "receivedOn":
					return "ReceivedOn";
				case "receivedBy":
					return "ReceivedBy";
				case "approvedOn":
					return "ApprovedOn";
				case "approvedBy":
					return "ApprovedBy";
				case "reportedOn":
					return "ReportedOn";
				case "reportedBy":
					return "ReportedBy";
				case "invoicedOn":
					return "InvoicedOn";
				case "invoicedBy":
					return "InvoicedBy";
				case "cancelledOn":
					return "CancelledOn";
				case "cancelledBy":
					return "CancelledBy";
				case "sampleMethod":
					return "SampleMethod";
				case "invoiceID":
					return "InvoiceID";
				case "shift":
					return "Shift";
				case "verifiedOn":
					return "VerifiedOn";
				case "verifiedBy":
					return "VerifiedBy";
				case "sampleTonnage":
					return "SampleTonnage";
				case "dumpStartDate":
					return "DumpStartDate";
				case "dumpEndDate":
					return "DumpEndDate";
				case "sampleingDate":
					return "SampleingDate";
				case "stockpileNo":
					return "StockpileNo";
				case "coalCondition":
					return "CoalCondition";
				case "custProduct":
					return "CustProduct";
				case "sampledBy":
					return "SampledBy";
				case "oldSampleID":
					return "OldSampleID";
				case "product":
					return "Product";
				case "holeNumber":
					return "HoleNumber";
				case "fromDepth":
					return "FromDepth";
				case "toDepth":
					return "ToDepth";
				case "linearRecovery":
					return "LinearRecovery";
				case "seam":
					return "Seam";
				case "ply":
					return "Ply";
				case "coreSize":
					return "CoreSize";
				case "drum":
					return "Drum";
				case "easting":
					return "Easting";
				case "northing":
					return "Northing";
				case "dispatchDate":
					return "DispatchDate";
				case "stage":
					return "Stage";
				case "priority":
					return "Priority";
				case "parentSampleID":
					return "ParentSampleID";
				case "jobWorkflowID":
					return "JobWorkflowID";
				case "thickness":
					return "Thickness";
				case "composedSampleIDs":
					return "ComposedSampleIDs";
				case "coreDiameter":
					return "CoreDiameter";
				case "initialMass":
					return "InitialMass";
				case "grade":
					return "Grade";
				case "sampleStartTon":
					return "SampleStartTon";
				case "sampleEndTon":
					return "SampleEndTon";
				case "departmentID":
					return "DepartmentID";
				case "sealNumber":
					return "SealNumber";
				case "retainedSealNumber":
					return "RetainedSealNumber";
				case "samplingPointID":
					return "samplingPointID";
				case "productID":
					return "productID";
				case "productGradeID":
					return "productGradeID";
				case "productSulphurContent":
					return "productSulphurContent";
				case "sampleTypeID":
					return "sampleTypeID";
				case "vFBottle":
					return "VFBottle";
				case "sentFrom":
					return "SentFrom";
				case "sentBy":
					return "SentBy";
				case "sentOn":
					return "SentOn";
				case "lotRef":
					return "LotRef";
				case "sourceSystemSampleID":
					return "SourceSystemSampleID";
				case "divisionID":
					return "DivisionID";
				case "productOther":
					return "ProductOther";
				case "dueDate":
					return "DueDate";
				case "dateCompleted":
					return "DateCompleted";
				case "completedBy":
					return "CompletedBy";
				case "finalCondition":
					return "FinalCondition";
				case "finalConditionColor":
					return "FinalConditionColor";
				case "assetID":
					return "AssetID";
				case "assetNameOther":
					return "AssetNameOther";
				case "sampleInfo":
					return "SampleInfo";
				case "collectedBy":
					return "CollectedBy";
				case "collectedOn":
					return "CollectedOn";
				case "submittedBy":
					return "SubmittedBy";
				case "submittedOn":
					return "SubmittedOn";
				case "collectedFrom":
					return "CollectedFrom";
				case "jobFieldTemplateID":
					return "JobFieldTemplateID";
				case "siteID":
					return "SiteID";
				case "subSiteID":
					return "SubSiteID";
				case "assetPartID":
					return "AssetPartID";
				case "chartSetID":
					return "ChartSetID";
				// Any other name, including null, reaches the default and throws an
				// ArgumentException built from that name. No fallback value is ever returned for
				// unknown input.
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
