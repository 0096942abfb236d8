/*
 * Builds a call to the InsertSample stored procedure from a Sample entity, writes the generated
 * key back onto that entity, and translates procedure parameter names into Sample property names.
 * ConstructInsertCommand creates the command and adds a named parameter for each Sample property
 * it copies, plus an output parameter named sampleID. After the caller runs that command, SetNewID
 * reads sampleID from it and stores the value on the same Sample.
 * MapDbParameterToBusinessEntityProperty is a fixed lookup from a parameter name to a property
 * name and throws for any name it does not list. The class has no fields, so the command and the
 * Sample passed between the calls are the only shared state, and SetNewID has something to read
 * only after the command has run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region SampleInsertFactory

    /// <summary>
    /// Implements two contracts on one stateless object: IInsertFactory&lt;Sample&gt;, which builds
    /// the insert and captures the new key, and IDbToBusinessEntityNameMapper, which turns
    /// parameter names into property names. Because the class is internal and sealed, it can be
    /// used only inside this assembly and cannot be subclassed to change the parameter set.
    /// </summary>
    internal sealed class SampleInsertFactory :
        IDbToBusinessEntityNameMapper,
        IInsertFactory< Sample >
    {
        /// <summary>
        /// Takes no arguments and sets nothing. Since the class has no fields, one instance can
        /// serve any number of build, SetNewID and mapping calls without carrying data from one
        /// call to the next.
        /// </summary>
        public SampleInsertFactory()
        {
        }

        /// <summary>
        /// Returns a stored procedure command that has not been executed and whose parameters copy
        /// the given Sample. The db argument both creates the command and adds each parameter, so
        /// the command belongs to that Database's provider. A null sample is not checked: the first
        /// property read, sample.CatchWeigth, throws NullReferenceException before any parameter is
        /// added. Each parameter copies exactly one Sample property, and no value is derived from
        /// another.
        /// </summary>
        public DbCommand ConstructInsertCommand( Database db,
            Sample sample )
        {
            // GetStoredProcCommand sets the command text to the procedure name and the command
            // type to stored procedure. Nothing in this method opens a connection or runs the
            // command, so the caller decides when it executes.
            DbCommand dbCommand = db.GetStoredProcCommand(
                "InsertSample" );

            // Each nullable property follows the same two-branch pattern. When the value is null,
            // the overload without a value argument is used, which sets only the name, direction
            // and DbType; otherwise the value is passed too. For example, a null CatchWeigth adds
            // catchWeigth with no value, while CatchWeigth true adds catchWeigth carrying true.
            // The DbType is the same in both branches, so the parameter's declared type does not
            // depend on whether a value was present.
            if( sample.CatchWeigth == null )
            {
                // In the null branch the parameter is still added, so the command carries this
                // name whether or not the Sample supplied a value.
                db.AddInParameter(dbCommand, "catchWeigth", DbType.Boolean);
            }
            else
            {
                // A non-null nullable is boxed as its underlying bool and sent as DbType.Boolean.
                db.AddInParameter(dbCommand, "catchWeigth", DbType.Boolean, sample.CatchWeigth);
            }
            // String properties use the same test. An empty string is not null, so it takes the
            // value branch and is sent as an empty string, not through the no-value overload.
            if( sample.ClientSampleNo == null )
            {
                db.AddInParameter(dbCommand, "clientSampleNo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "clientSampleNo", DbType.String, sample.ClientSampleNo);
            }
            // createdBy and createdOn are copied from the Sample as given. This method does not
            // stamp the current user or time, so those values must already be set on the Sample if
            // they are wanted.
            if( sample.CreatedBy == null )
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, sample.CreatedBy);
            }
            // DateTime parameters carry the Sample's value unchanged, including the time of day
            // and its Kind; no conversion to or from UTC happens here.
            if( sample.CreatedOn == null )
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, sample.CreatedOn);
            }
            // flags is declared Int64, so the Sample's value is sent as a 64-bit integer; its
            // individual bits are not read or changed here.
            if( sample.Flags == null )
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int64, sample.Flags);
            }
            // jobID has no null test. Its value goes straight into the value overload as Int64, so
            // this parameter is added with whatever the property holds.
            db.AddInParameter( dbCommand, "jobID", DbType.Int64, sample.JobID );
            // lastUpdatedBy and lastUpdatedOn are also sent on insert, so the new row gets
            // whatever update audit values the Sample already carries.
            if( sample.LastUpdatedBy == null )
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, sample.LastUpdatedBy);
            }
            if( sample.LastUpdatedOn == null )
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, sample.LastUpdatedOn);
            }
            // locationID is passed as Int32 without a null branch, the same way sampleCategoryID
            // is passed further down.
            db.AddInParameter( dbCommand, "locationID", DbType.Int32, sample.LocationID );
            if( sample.Prefix == null )
            {
                db.AddInParameter(dbCommand, "prefix", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "prefix", DbType.String, sample.Prefix);
            }
            // sampleBarcode is declared Int64, not String, so the Sample's value is sent as a
            // 64-bit number rather than as text.
            if( sample.SampleBarcode == null )
            {
                db.AddInParameter(dbCommand, "sampleBarcode", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleBarcode", DbType.Int64, sample.SampleBarcode);
            }
            // sampleCategoryID is passed as it stands, with no null test.
            db.AddInParameter( dbCommand, "sampleCategoryID", DbType.Int32, sample.SampleCategoryID );
            // sampleID is the only output parameter. SetNewID reads it by this exact name after
            // execution and stores it as the Sample's ID, so renaming it here requires the same
            // change there and in the mapper's case list.
            db.AddOutParameter(dbCommand, "sampleID", DbType.Int64, ( int ) sample.SampleID);
            // sampleSequence and statusID use Int32, which is narrower than the Int64 used for
            // identifiers such as jobID and sampleID.
            if( sample.SampleSequence == null )
            {
                db.AddInParameter(dbCommand, "sampleSequence", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleSequence", DbType.Int32, sample.SampleSequence);
            }
            if( sample.StatusID == null )
            {
                db.AddInParameter(dbCommand, "statusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "statusID", DbType.Int32, sample.StatusID);
            }
            // suffix, like prefix, is a string copied unchanged; this method combines no values to
            // build a sample number.
            if( sample.Suffix == null )
            {
                db.AddInParameter(dbCommand, "suffix", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "suffix", DbType.String, sample.Suffix);
            }
            // jobSampleConfigurationID is an optional Int32; when it is null, the parameter is
            // added without a value.
            if( sample.JobSampleConfigurationID == null )
            {
                db.AddInParameter(dbCommand, "jobSampleConfigurationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "jobSampleConfigurationID", DbType.Int32, sample.JobSampleConfigurationID);
            }
            // The parameter names cTAT and eFD differ from the properties CTAT and EFD only in the
            // case of the first letter, and the mapper reverses that difference.
            if( sample.CTAT == null )
            {
                db.AddInParameter(dbCommand, "cTAT", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "cTAT", DbType.Int32, sample.CTAT);
            }
            if( sample.EFD == null )
            {
                db.AddInParameter(dbCommand, "eFD", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "eFD", DbType.Int32, sample.EFD);
            }
            // specType is text and follows the same null pattern as the other strings.
            if( sample.SpecType == null )
            {
                db.AddInParameter(dbCommand, "specType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "specType", DbType.String, sample.SpecType);
            }
            // Decimal parameters such as estTopSize and massReceived are added without setting
            // precision or scale; this method passes the Sample's decimal unchanged.
            if( sample.EstTopSize == null )
            {
                db.AddInParameter(dbCommand, "estTopSize", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "estTopSize", DbType.Decimal, sample.EstTopSize);
            }
            // numberOfBags is a count sent as Int32.
            if( sample.NumberOfBags == null )
            {
                db.AddInParameter(dbCommand, "numberOfBags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "numberOfBags", DbType.Int32, sample.NumberOfBags);
            }
            if( sample.SampleStation == null )
            {
                db.AddInParameter(dbCommand, "sampleStation", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleStation", DbType.String, sample.SampleStation);
            }
            if( sample.MassReceived == null )
            {
                db.AddInParameter(dbCommand, "massReceived", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "massReceived", DbType.Decimal, sample.MassReceived);
            }
            // submissionID is an optional Int32, added without a value when it is null.
            if( sample.SubmissionID == null )
            {
                db.AddInParameter(dbCommand, "submissionID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "submissionID", DbType.Int32, sample.SubmissionID);
            }
            if( sample.Description == null )
            {
                db.AddInParameter(dbCommand, "description", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "description", DbType.String, sample.Description);
            }
            // trainNumber and consignmentNumber are strings, so leading zeros in them are kept;
            // numberOfWagons below is a count and uses Int32.
            if( sample.TrainNumber == null )
            {
                db.AddInParameter(dbCommand, "trainNumber", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "trainNumber", DbType.String, sample.TrainNumber);
            }
            if( sample.ConsignmentNumber == null )
            {
                db.AddInParameter(dbCommand, "consignmentNumber", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "consignmentNumber", DbType.String, sample.ConsignmentNumber);
            }
            if( sample.NumberOfWagons == null )
            {
                db.AddInParameter(dbCommand, "numberOfWagons", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "numberOfWagons", DbType.Int32, sample.NumberOfWagons);
            }
            // The received, approved, reported, invoiced, cancelled and verified pairs each add a
            // DateTime and a string parameter, and each is checked on its own, so one half of a
            // pair may be null while the other has a value.
            if( sample.ReceivedOn == null )
            {
                db.AddInParameter(dbCommand, "receivedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "receivedOn", DbType.DateTime, sample.ReceivedOn);
            }
            if( sample.ReceivedBy == null )
            {
                db.AddInParameter(dbCommand, "receivedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "receivedBy", DbType.String, sample.ReceivedBy);
            }
            if( sample.ApprovedOn == null )
            {
                db.AddInParameter(dbCommand, "approvedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "approvedOn", DbType.DateTime, sample.ApprovedOn);
            }
            if( sample.ApprovedBy == null )
            {
                db.AddInParameter(dbCommand, "approvedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "approvedBy", DbType.String, sample.ApprovedBy);
            }
            if( sample.ReportedOn == null )
            {
                db.AddInParameter(dbCommand, "reportedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportedOn", DbType.DateTime, sample.ReportedOn);
            }
            if( sample.ReportedBy == null )
            {
                db.AddInParameter(dbCommand, "reportedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportedBy", DbType.String, sample.ReportedBy);
            }
            if( sample.InvoicedOn == null )
            {
                db.AddInParameter(dbCommand, "invoicedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoicedOn", DbType.DateTime, sample.InvoicedOn);
            }
            if( sample.InvoicedBy == null )
            {
                db.AddInParameter(dbCommand, "invoicedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoicedBy", DbType.String, sample.InvoicedBy);
            }
            if( sample.CancelledOn == null )
            {
                db.AddInParameter(dbCommand, "cancelledOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "cancelledOn", DbType.DateTime, sample.CancelledOn);
            }
            if( sample.CancelledBy == null )
            {
                db.AddInParameter(dbCommand, "cancelledBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "cancelledBy", DbType.String, sample.CancelledBy);
            }
            if( sample.SampleMethod == null )
            {
                db.AddInParameter(dbCommand, "sampleMethod", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleMethod", DbType.String, sample.SampleMethod);
            }
            // invoiceID is an optional Int32 that is already sent at insert time when the Sample
            // carries one.
            if( sample.InvoiceID == null )
            {
                db.AddInParameter(dbCommand, "invoiceID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoiceID", DbType.Int32, sample.InvoiceID);
            }
            if( sample.Shift == null )
            {
                db.AddInParameter(dbCommand, "shift", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "shift", DbType.String, sample.Shift);
            }
            if( sample.VerifiedOn == null )
            {
                db.AddInParameter(dbCommand, "verifiedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "verifiedOn", DbType.DateTime, sample.VerifiedOn);
            }
            if( sample.VerifiedBy == null )
            {
                db.AddInParameter(dbCommand, "verifiedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "verifiedBy", DbType.String, sample.VerifiedBy);
            }
            // sampleTonnage is Decimal, unlike the Int32 counts near it.
            if( sample.SampleTonnage == null )
            {
                db.AddInParameter(dbCommand, "sampleTonnage", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleTonnage", DbType.Decimal, sample.SampleTonnage);
            }
            // oldSampleID is Int64, the same width as sampleID.
            if( sample.OldSampleID == null )
            {
                db.AddInParameter(dbCommand, "oldSampleID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "oldSampleID", DbType.Int64, sample.OldSampleID);
            }
            if( sample.DumpStartDate == null )
            {
                db.AddInParameter(dbCommand, "dumpStartDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "dumpStartDate", DbType.DateTime, sample.DumpStartDate);
            }
            if( sample.DumpEndDate == null )
            {
                db.AddInParameter(dbCommand, "dumpEndDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "dumpEndDate", DbType.DateTime, sample.DumpEndDate);
            }
            // The spelling sampleingDate is shared by the property, the parameter and the mapper's
            // case label; changing one of them without the others breaks the name match.
            if( sample.SampleingDate == null )
            {
                db.AddInParameter(dbCommand, "sampleingDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleingDate", DbType.DateTime, sample.SampleingDate);
            }
            if( sample.StockpileNo == null )
            {
                db.AddInParameter(dbCommand, "stockpileNo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "stockpileNo", DbType.String, sample.StockpileNo);
            }
            // coalCondition and custProduct are free text passed unchanged.
            if( sample.CoalCondition == null )
            {
                db.AddInParameter(dbCommand, "coalCondition", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "coalCondition", DbType.String, sample.CoalCondition);
            }
            if( sample.CustProduct == null )
            {
                db.AddInParameter(dbCommand, "custProduct", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "custProduct", DbType.String, sample.CustProduct);
            }
            if( sample.SampledBy == null )
            {
                db.AddInParameter(dbCommand, "sampledBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampledBy", DbType.String, sample.SampledBy);
            }
            // initialMass, sampleStartTon and sampleEndTon are three separate Decimal parameters.
            // No relation between the start and end values is checked here, so an end value below
            // the start value is passed as is.
            if( sample.InitialMass == null )
            {
                db.AddInParameter(dbCommand, "initialMass", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "initialMass", DbType.Decimal, sample.InitialMass);
            }
            if( sample.SampleStartTon == null )
            {
                db.AddInParameter(dbCommand, "sampleStartTon", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleStartTon", DbType.Decimal, sample.SampleStartTon);
            }
            if( sample.SampleEndTon == null )
            {
                db.AddInParameter(dbCommand, "sampleEndTon", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleEndTon", DbType.Decimal, sample.SampleEndTon);
            }
            if( sample.Grade == null )
            {
                db.AddInParameter(dbCommand, "grade", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "grade", DbType.String, sample.Grade);
            }
            if( sample.Product == null )
            {
                db.AddInParameter(dbCommand, "product", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "product", DbType.String, sample.Product);
            }
            // holeNumber, fromDepth, toDepth, linearRecovery and thickness are independent
            // nullable values; a fromDepth greater than toDepth is not rejected here.
            if( sample.HoleNumber == null )
            {
                db.AddInParameter(dbCommand, "holeNumber", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "holeNumber", DbType.String, sample.HoleNumber);
            }
            if( sample.FromDepth == null )
            {
                db.AddInParameter(dbCommand, "fromDepth", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "fromDepth", DbType.Decimal, sample.FromDepth);
            }
            if( sample.ToDepth == null )
            {
                db.AddInParameter(dbCommand, "toDepth", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "toDepth", DbType.Decimal, sample.ToDepth);
            }
            if( sample.LinearRecovery == null )
            {
                db.AddInParameter(dbCommand, "linearRecovery", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "linearRecovery", DbType.Decimal, sample.LinearRecovery);
            }
            if( sample.Thickness == null )
            {
                db.AddInParameter(dbCommand, "thickness", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "thickness", DbType.Decimal, sample.Thickness);
            }
            if( sample.Seam == null )
            {
                db.AddInParameter(dbCommand, "seam", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "seam", DbType.String, sample.Seam);
            }
            if( sample.Ply == null )
            {
                db.AddInParameter(dbCommand, "ply", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "ply", DbType.String, sample.Ply);
            }
            if( sample.CoreSize == null )
            {
                db.AddInParameter(dbCommand, "coreSize", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "coreSize", DbType.Decimal, sample.CoreSize);
            }
            if( sample.Drum == null )
            {
                db.AddInParameter(dbCommand, "drum", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "drum", DbType.String, sample.Drum);
            }
            // easting and northing are sent as strings, not Decimal, so their format is whatever
            // text the Sample holds.
            if( sample.Easting == null )
            {
                db.AddInParameter(dbCommand, "easting", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "easting", DbType.String, sample.Easting);
            }
            if( sample.Northing == null )
            {
                db.AddInParameter(dbCommand, "northing", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "northing", DbType.String, sample.Northing);
            }
            if( sample.DispatchDate == null )
            {
                db.AddInParameter(dbCommand, "dispatchDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "dispatchDate", DbType.DateTime, sample.DispatchDate);
            }
            // stage and priority are Int32 values with no range check here.
            if( sample.Stage == null )
            {
                db.AddInParameter(dbCommand, "stage", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "stage", DbType.Int32, sample.Stage);
            }
            if( sample.Priority == null )
            {
                db.AddInParameter(dbCommand, "priority", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "priority", DbType.Int32, sample.Priority);
            }
            // parentSampleID is Int64 like sampleID. composedSampleIDs below is a single string,
            // not a list, so any separators inside it are passed through without being parsed.
            if( sample.ParentSampleID == null )
            {
                db.AddInParameter(dbCommand, "parentSampleID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "parentSampleID", DbType.Int64, sample.ParentSampleID);
            }
            if( sample.JobWorkflowID == null )
            {
                db.AddInParameter(dbCommand, "jobWorkflowID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "jobWorkflowID", DbType.Int32, sample.JobWorkflowID);
            }
            if( sample.ComposedSampleIDs == null )
            {
                db.AddInParameter(dbCommand, "composedSampleIDs", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "composedSampleIDs", DbType.String, sample.ComposedSampleIDs);
            }
            if( sample.CoreDiameter == null )
            {
                db.AddInParameter(dbCommand, "coreDiameter", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "coreDiameter", DbType.Decimal, sample.CoreDiameter);
            }
            // departmentID is the last optional Int32 before the block of unconditional
            // parameters.
            if( sample.DepartmentID == null )
            {
                db.AddInParameter(dbCommand, "departmentID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "departmentID", DbType.Int32, sample.DepartmentID);
            }
            // From here to productSulphurContent there is no null branch. Each property value goes
            // straight into the value overload, so all six of these parameters are added whatever
            // the Sample holds.
            db.AddInParameter( dbCommand, "sealNumber", DbType.String, sample.SealNumber );
            db.AddInParameter( dbCommand, "retainedSealNumber", DbType.String, sample.RetainedSealNumber );
            db.AddInParameter( dbCommand, "samplingPointID", DbType.Int32, sample.SamplingPointID );
            db.AddInParameter( dbCommand, "productID", DbType.Int32, sample.ProductID );
            db.AddInParameter( dbCommand, "productGradeID", DbType.Int32, sample.ProductGradeID );
            // productSulphurContent is declared as String, not as a numeric type.
            db.AddInParameter( dbCommand, "productSulphurContent", DbType.String, sample.ProductSulphurContent );
            // vFBottle is the second Boolean parameter after catchWeigth and follows the nullable
            // pattern.
            if( sample.VFBottle == null )
            {
                db.AddInParameter(dbCommand, "vFBottle", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "vFBottle", DbType.Boolean, sample.VFBottle);
            }
            if( sample.SentFrom == null )
            {
                db.AddInParameter(dbCommand, "sentFrom", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sentFrom", DbType.String, sample.SentFrom);
            }
            if( sample.SentBy == null )
            {
                db.AddInParameter(dbCommand, "sentBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sentBy", DbType.String, sample.SentBy);
            }
            // sentOn finishes the sentFrom, sentBy and sentOn group, each of which is checked for
            // null on its own.
            if( sample.SentOn == null )
            {
                db.AddInParameter(dbCommand, "sentOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "sentOn", DbType.DateTime, sample.SentOn);
            }
            // Parameters from sampleTypeID through chartSetID are again added without null tests;
            // each value is passed as it stands.
            db.AddInParameter( dbCommand, "sampleTypeID", DbType.Int32, sample.SampleTypeID );
            db.AddInParameter( dbCommand, "assetID", DbType.Int32, sample.AssetID );
            db.AddInParameter( dbCommand, "assetNameOther", DbType.String, sample.AssetNameOther );
            db.AddInParameter( dbCommand, "lotRef", DbType.String, sample.LotRef );
            db.AddInParameter( dbCommand, "sourceSystemSampleID", DbType.String, sample.SourceSystemSampleID );
            // divisionID is the only Int16 parameter, so its value must fit the range -32768 to
            // 32767 that this DbType can hold.
            db.AddInParameter( dbCommand, "divisionID", DbType.Int16, sample.DivisionID );
            db.AddInParameter( dbCommand, "productOther", DbType.String, sample.ProductOther );
            // dueDate and dateCompleted are DateTime values passed without a null branch, unlike
            // most other dates in this method.
            db.AddInParameter( dbCommand, "dueDate", DbType.DateTime, sample.DueDate );
            db.AddInParameter( dbCommand, "dateCompleted", DbType.DateTime, sample.DateCompleted );
            db.AddInParameter( dbCommand, "completedBy", DbType.String, sample.CompletedBy );
            db.AddInParameter( dbCommand, "finalCondition", DbType.String, sample.FinalCondition );
            db.AddInParameter( dbCommand, "finalConditionColor", DbType.String, sample.FinalConditionColor );
            // chartSetID is sent as Int64, the same width as the other long identifiers.
            db.AddInParameter( dbCommand, "chartSetID", DbType.Int64, sample.ChartSetID );
            // The remaining parameters go back to the nullable two-branch pattern.
            if( sample.SampleInfo == null )
            {
                db.AddInParameter(dbCommand, "sampleInfo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleInfo", DbType.String, sample.SampleInfo);
            }
            if( sample.CollectedBy == null )
            {
                db.AddInParameter(dbCommand, "collectedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "collectedBy", DbType.String, sample.CollectedBy);
            }
            if( sample.CollectedOn == null )
            {
                db.AddInParameter(dbCommand, "collectedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "collectedOn", DbType.DateTime, sample.CollectedOn);
            }
            if( sample.SubmittedBy == null )
            {
                db.AddInParameter(dbCommand, "submittedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "submittedBy", DbType.String, sample.SubmittedBy);
            }
            if( sample.SubmittedOn == null )
            {
                db.AddInParameter(dbCommand, "submittedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "submittedOn", DbType.DateTime, sample.SubmittedOn);
            }
            if( sample.CollectedFrom == null )
            {
                db.AddInParameter(dbCommand, "collectedFrom", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "collectedFrom", DbType.String, sample.CollectedFrom);
            }
            // jobFieldTemplateID is an optional Int32 link.
            if( sample.JobFieldTemplateID == null )
            {
                db.AddInParameter(dbCommand, "jobFieldTemplateID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "jobFieldTemplateID", DbType.Int32, sample.JobFieldTemplateID);
            }
            // siteID, subSiteID and assetPartID are separate optional Int32 values; nothing here
            // checks that they agree with one another.
            if( sample.SiteID == null )
            {
                db.AddInParameter(dbCommand, "siteID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "siteID", DbType.Int32, sample.SiteID);
            }
            if( sample.SubSiteID == null )
            {
                db.AddInParameter(dbCommand, "subSiteID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "subSiteID", DbType.Int32, sample.SubSiteID);
            }
            if( sample.AssetPartID == null )
            {
                db.AddInParameter(dbCommand, "assetPartID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "assetPartID", DbType.Int32, sample.AssetPartID);
            }

            // The command is returned with every parameter attached. After it runs, the same
            // instance must be passed to SetNewID together with a Database so that the sampleID
            // output can be read.
            return dbCommand;
        }

        /// <summary>
        /// Copies the generated key from an executed insert command back onto the Sample. It must
        /// run after the command built by ConstructInsertCommand has executed; before that, the
        /// sampleID output holds no value from the database.
        /// </summary>
        public void SetNewID( Database db, DbCommand command, Sample
            sample )
        {
            // GetParameterValue returns object, and the (long) cast unboxes it, which succeeds
            // only for a boxed Int64; a boxed Int32 or DBNull throws InvalidCastException. For
            // example, a returned boxed 1057L gives newID 1057.
            long newID = ( long )db.GetParameterValue( command,
                "sampleID" );

            // The key is written onto the Sample object that was passed in, so any caller holding
            // that reference sees the new SampleID even though the method returns nothing.
            sample.SampleID = newID;
        }

        /// <summary>
        /// Returns the Sample property name for a stored procedure parameter name, as the
        /// IDbToBusinessEntityNameMapper contract requires. The input must match a case label
        /// exactly: createdOn returns CreatedOn, while CreatedOn or null matches no case and
        /// throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty( string dbParameter )
        {
            // String switch comparisons are ordinal and case-sensitive, so the name must be
            // spelled exactly as in ConstructInsertCommand; no trimming or case folding is
            // applied.
            switch( dbParameter )
            {
                // generated properties

            case "sampleID":
                // sampleID is the output parameter whose value SetNewID stores in the SampleID
                // property.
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

            // cTAT and eFD map to property names written entirely in capitals.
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

            // This label must keep the sampleingDate spelling used by the parameter for the lookup
            // to succeed.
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
                
            // The order of the cases does not affect the result: each label appears only once, so
            // each name has exactly one answer.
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
                // divisionID maps to DivisionID; the Int16 type used for this parameter plays no
                // part in the lookup, which works on names only.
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
                // chartSetID is the last case. A parameter newly added to ConstructInsertCommand
                // needs its own case above the default, or looking up its name throws.
                return "ChartSetID";

                // generated properties

            default:
                // Any name that matches no case, including null, throws ArgumentException whose
                // message is the name itself; the single-string constructor sets Message, not
                // ParamName.
                throw new ArgumentException( dbParameter );
            }
        }
    }

    #endregion
}
