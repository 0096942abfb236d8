/*
 * Turns rows returned by the GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusID
 * stored procedure into Sample objects, and builds the command that calls that procedure. A caller
 * fills an identity object with a job ID, location ID, sample category ID and status ID. The
 * selection factory copies those four values into typed input parameters on a stored procedure
 * command for a given Enterprise Library Database. Each row the command yields can be passed, as a
 * positioned IDataReader, to the domain object factory, which copies each named column into a new
 * Sample and skips database nulls. The selection factory also maps those four parameter names to
 * entity-side names and rejects any other name.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDFactory

    /// <summary>
    /// A Factory for constructing SampleDomainObject instances
    /// </summary>
    internal sealed class GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDFactory : IDomainObjectFactory<Sample>
    {

        /// <summary>
        /// Constructs a SampleDomainObject
        /// </summary>
        public Sample Construct(IDataReader reader)
        {
            // A new Sample is built on every call, so nothing carries over from one row to the
            // next. Any property whose column is null keeps whatever value the Sample constructor
            // gives it.
            Sample sample = new Sample();
            { int i = reader.GetOrdinal("CatchWeigth");
            // GetOrdinal finds each column by name, so column order in the result set does not
            // matter. Every name read below must be present, though, or the lookup throws and no
            // later column is read. The braces around each block let every block reuse the local
            // name i.
            if (!reader.IsDBNull(i))
            {
                // The typed getter must match the column's provider type. CatchWeigth is read with
                // GetBoolean, so the column must come back as a boolean for that call to succeed.
                sample.CatchWeigth = reader.GetBoolean(i);
            }
            }
            { int i = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(i))
            {
                sample.ClientSampleNo = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(i))
            {
                sample.CreatedBy = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(i))
            {
                // Every ...On column in this method is read with GetDateTime. A null leaves the
                // property untouched rather than setting it to a placeholder date, so a null
                // timestamp and a Sample that never had one set look the same.
                sample.CreatedOn = reader.GetDateTime(i);
            }
            }
            { int i = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(i))
            {
                // Flags, JobID, SampleBarcode, SampleID, OldSampleID and ParentSampleID are read
                // with GetInt64, and the other ID and count columns use GetInt32. If the procedure
                // changes a column's width, the matching getter here must change with it or the
                // read fails.
                sample.Flags = reader.GetInt64(i);
            }
            }
            { int i = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(i))
            {
                // JobID is read as Int64, which matches the Int64 jobID parameter the selection
                // factory sends, so a Sample carries the same width of job identifier that was
                // used to select it.
                sample.JobID = reader.GetInt64(i);
            }
            }
            { int i = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(i))
            {
                sample.LastUpdatedBy = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(i))
            {
                sample.LastUpdatedOn = reader.GetDateTime(i);
            }
            }
            { int i = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(i))
            {
                // LocationID, SampleCategoryID and StatusID are read as Int32, matching the Int32
                // parameters used to select the row. A returned Sample can therefore be compared
                // directly with the identity that fetched it.
                sample.LocationID = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("Prefix");
            if (!reader.IsDBNull(i))
            {
                sample.Prefix = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("SampleBarcode");
            if (!reader.IsDBNull(i))
            {
                // SampleBarcode is read as a 64-bit integer, not a string, so this column must
                // hold a number for GetInt64 to read it.
                sample.SampleBarcode = reader.GetInt64(i);
            }
            }
            { int i = reader.GetOrdinal("SampleCategoryID");
            if (!reader.IsDBNull(i))
            {
                sample.SampleCategoryID = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(i))
            {
                sample.SampleID = reader.GetInt64(i);
            }
            }
            { int i = reader.GetOrdinal("SampleSequence");
            if (!reader.IsDBNull(i))
            {
                sample.SampleSequence = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(i))
            {
                sample.StatusID = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("Suffix");
            if (!reader.IsDBNull(i))
            {
                sample.Suffix = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("JobSampleConfigurationID");
            if (!reader.IsDBNull(i))
            {
                sample.JobSampleConfigurationID = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("CTAT");
            if (!reader.IsDBNull(i))
            {
                sample.CTAT = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("EFD");
            if (!reader.IsDBNull(i))
            {
                sample.EFD = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("SpecType");
            if (!reader.IsDBNull(i))
            {
                sample.SpecType = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("EstTopSize");
            if (!reader.IsDBNull(i))
            {
                // Measured quantities here (sizes, masses, tonnages, depths, diameters) are read
                // with GetDecimal, so each of those columns must come back as a decimal type for
                // the call to succeed.
                sample.EstTopSize = reader.GetDecimal(i);
            }
            }
            { int i = reader.GetOrdinal("NumberOfBags");
            if (!reader.IsDBNull(i))
            {
                sample.NumberOfBags = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("SampleStation");
            if (!reader.IsDBNull(i))
            {
                sample.SampleStation = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("MassReceived");
            if (!reader.IsDBNull(i))
            {
                sample.MassReceived = reader.GetDecimal(i);
            }
            }
            { int i = reader.GetOrdinal("SubmissionID");
            if (!reader.IsDBNull(i))
            {
                sample.SubmissionID = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(i))
            {
                sample.Description = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("TrainNumber");
            if (!reader.IsDBNull(i))
            {
                sample.TrainNumber = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("ConsignmentNumber");
            if (!reader.IsDBNull(i))
            {
                sample.ConsignmentNumber = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("NumberOfWagons");
            if (!reader.IsDBNull(i))
            {
                sample.NumberOfWagons = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("ReceivedOn");
            if (!reader.IsDBNull(i))
            {
                sample.ReceivedOn = reader.GetDateTime(i);
            }
            }
            { int i = reader.GetOrdinal("ReceivedBy");
            if (!reader.IsDBNull(i))
            {
                sample.ReceivedBy = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("ApprovedOn");
            if (!reader.IsDBNull(i))
            {
                sample.ApprovedOn = reader.GetDateTime(i);
            }
            }
            { int i = reader.GetOrdinal("ApprovedBy");
            if (!reader.IsDBNull(i))
            {
                sample.ApprovedBy = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("ReportedOn");
            if (!reader.IsDBNull(i))
            {
                sample.ReportedOn = reader.GetDateTime(i);
            }
            }
            { int i = reader.GetOrdinal("ReportedBy");
            if (!reader.IsDBNull(i))
            {
                sample.ReportedBy = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("InvoicedOn");
            if (!reader.IsDBNull(i))
            {
                sample.InvoicedOn = reader.GetDateTime(i);
            }
            }
            { int i = reader.GetOrdinal("InvoicedBy");
            if (!reader.IsDBNull(i))
            {
                sample.InvoicedBy = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("CancelledOn");
            if (!reader.IsDBNull(i))
            {
                sample.CancelledOn = reader.GetDateTime(i);
            }
            }
            { int i = reader.GetOrdinal("CancelledBy");
            if (!reader.IsDBNull(i))
            {
                sample.CancelledBy = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("SampleMethod");
            if (!reader.IsDBNull(i))
            {
                sample.SampleMethod = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("InvoiceID");
            if (!reader.IsDBNull(i))
            {
                sample.InvoiceID = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("Shift");
            if (!reader.IsDBNull(i))
            {
                sample.Shift = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("VerifiedOn");
            if (!reader.IsDBNull(i))
            {
                sample.VerifiedOn = reader.GetDateTime(i);
            }
            }
            { int i = reader.GetOrdinal("VerifiedBy");
            if (!reader.IsDBNull(i))
            {
                sample.VerifiedBy = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("SampleTonnage");
            if (!reader.IsDBNull(i))
            {
                sample.SampleTonnage = reader.GetDecimal(i);
            }
            }
            { int i = reader.GetOrdinal("OldSampleID");
            if (!reader.IsDBNull(i))
            {
                sample.OldSampleID = reader.GetInt64(i);
            }
            }
            { int i = reader.GetOrdinal("SampledBy");
            if (!reader.IsDBNull(i))
            {
                sample.SampledBy = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("InitialMass");
            if (!reader.IsDBNull(i))
            {
                sample.InitialMass = reader.GetDecimal(i);
            }
            }
            { int i = reader.GetOrdinal("Grade");
            if (!reader.IsDBNull(i))
            {
                sample.Grade = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("SampleStartTon");
            if (!reader.IsDBNull(i))
            {
                // SampleStartTon and SampleEndTon are read independently. One can be set while the
                // other stays at its default, and this method does not check their order.
                sample.SampleStartTon = reader.GetDecimal(i);
            }
            }
            { int i = reader.GetOrdinal("SampleEndTon");
            if (!reader.IsDBNull(i))
            {
                sample.SampleEndTon = reader.GetDecimal(i);
            }
            }
            { int i = reader.GetOrdinal("Product");
            if (!reader.IsDBNull(i))
            {
                sample.Product = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("HoleNumber");
            if (!reader.IsDBNull(i))
            {
                sample.HoleNumber = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("FromDepth");
            if (!reader.IsDBNull(i))
            {
                // FromDepth and ToDepth are copied as stored, with no check that one is below the
                // other.
                sample.FromDepth = reader.GetDecimal(i);
            }
            }
            { int i = reader.GetOrdinal("ToDepth");
            if (!reader.IsDBNull(i))
            {
                sample.ToDepth = reader.GetDecimal(i);
            }
            }
            { int i = reader.GetOrdinal("Thickness");
            if (!reader.IsDBNull(i))
            {
                // Thickness comes from its own column. This method does not derive it from
                // FromDepth and ToDepth.
                sample.Thickness = reader.GetDecimal(i);
            }
            }
            { int i = reader.GetOrdinal("LinearRecovery");
            if (!reader.IsDBNull(i))
            {
                sample.LinearRecovery = reader.GetDecimal(i);
            }
            }
            { int i = reader.GetOrdinal("Seam");
            if (!reader.IsDBNull(i))
            {
                sample.Seam = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("Ply");
            if (!reader.IsDBNull(i))
            {
                sample.Ply = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("CoreSize");
            if (!reader.IsDBNull(i))
            {
                sample.CoreSize = reader.GetDecimal(i);
            }
            }
            { int i = reader.GetOrdinal("Drum");
            if (!reader.IsDBNull(i))
            {
                sample.Drum = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("Easting");
            if (!reader.IsDBNull(i))
            {
                // Easting and Northing are read as strings, so the column values are copied
                // exactly as text and are not parsed into numbers here.
                sample.Easting = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("Northing");
            if (!reader.IsDBNull(i))
            {
                sample.Northing = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("DispatchDate");
            if (!reader.IsDBNull(i))
            {
                sample.DispatchDate = reader.GetDateTime(i);
            }
            }
            { int i = reader.GetOrdinal("Stage");
            if (!reader.IsDBNull(i))
            {
                sample.Stage = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("Priority");
            if (!reader.IsDBNull(i))
            {
                sample.Priority = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("ParentSampleID");
            if (!reader.IsDBNull(i))
            {
                // ParentSampleID is read as Int64, the same width as SampleID, so a parent value
                // can be compared directly with another sample's SampleID.
                sample.ParentSampleID = reader.GetInt64(i);
            }
            }
            { int i = reader.GetOrdinal("JobWorkflowID");
            if (!reader.IsDBNull(i))
            {
                sample.JobWorkflowID = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("ComposedSampleIDs");
            if (!reader.IsDBNull(i))
            {
                // ComposedSampleIDs is copied as a single string. This method does not split it or
                // check it against any SampleID.
                sample.ComposedSampleIDs = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("CoreDiameter");
            if (!reader.IsDBNull(i))
            {
                sample.CoreDiameter = reader.GetDecimal(i);
            }
            }
            { int i = reader.GetOrdinal("DepartmentID");
            if (!reader.IsDBNull(i))
            {
                sample.DepartmentID = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("SampleInfo");
            if (!reader.IsDBNull(i))
            {
                sample.SampleInfo = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("CollectedBy");
            if (!reader.IsDBNull(i))
            {
                sample.CollectedBy = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("CollectedOn");
            if (!reader.IsDBNull(i))
            {
                sample.CollectedOn = reader.GetDateTime(i);
            }
            }
            { int i = reader.GetOrdinal("SubmittedBy");
            if (!reader.IsDBNull(i))
            {
                sample.SubmittedBy = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("SubmittedOn");
            if (!reader.IsDBNull(i))
            {
                sample.SubmittedOn = reader.GetDateTime(i);
            }
            }
            { int i = reader.GetOrdinal("CollectedFrom");
            if (!reader.IsDBNull(i))
            {
                sample.CollectedFrom = reader.GetString(i);
            }
            }
            { int i = reader.GetOrdinal("JobFieldTemplateID");
            if (!reader.IsDBNull(i))
            {
                sample.JobFieldTemplateID = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("SiteID");
            if (!reader.IsDBNull(i))
            {
                sample.SiteID = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("SubSiteID");
            if (!reader.IsDBNull(i))
            {
                sample.SubSiteID = reader.GetInt32(i);
            }
            }
            { int i = reader.GetOrdinal("AssetPartID");
            if (!reader.IsDBNull(i))
            {
                // AssetPartID is the last column read. A new column in the procedure's result is
                // ignored until a block like these is added, and removing any column named here
                // makes GetOrdinal throw.
                sample.AssetPartID = reader.GetInt32(i);
            }
            }
            // The Sample is returned whether or not any column was null. A row in which every
            // column is null yields a Sample that holds only its constructor defaults.
            return sample;
        }
    }

    #endregion

    #region GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDIdentity
    // ReSharper disable InconsistentNaming

    /// <summary>
    /// Represents the unique identity of a record in the data source - in this case the Sample table
    /// in the database
    /// </summary>
    internal class GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDIdentity
    {
        /// <summary>
        /// The four fields hold the selection values exactly as given. Nothing here checks for zero
        /// or negative IDs, so such values go straight to the stored procedure.
        /// </summary>
        private long jobIDField;

        /// <summary>
        /// Like the other two int fields, this one shares its type with its neighbours, so the
        /// compiler cannot catch a mix-up between location, category and status.
        /// </summary>
        private int locationIDField;

        private int sampleCategoryIDField;

        private int statusIDField;

        /// <summary>
        /// Arguments go in the order job, location, category, status. The last three are all int,
        /// so passing them in the wrong order still compiles but filters on different columns.
        /// </summary>
        public GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDIdentity(long jobIDField, int locationIDField, int sampleCategoryIDField, int statusIDField)
        {
            // Each assignment uses this. because the parameters have the same names as the fields.
            // Without the prefix, each parameter would be assigned to itself.
            this.jobIDField = jobIDField;
            this.locationIDField = locationIDField;
            this.sampleCategoryIDField = sampleCategoryIDField;
            this.statusIDField = statusIDField;
        }


        /// <summary>
        /// Gets/Sets JobID.
        /// </summary>
        public long JobID
        {
            // JobID is a long to match the DbType.Int64 parameter built from it in
            // ConstructSelectCommand.
            get { return jobIDField; }
            // Setters let one identity be reused for another lookup. The values count only when
            // ConstructSelectCommand reads them.
            set { jobIDField = value; }
        }

        /// <summary>
        /// Gets/Sets LocationID.
        /// </summary>
        public int LocationID
        {
            get { return locationIDField; }
            // Changing LocationID after a command has been built does not alter that command's
            // parameter list. Build a new command to select with the new value.
            set { locationIDField = value; }
        }

        /// <summary>
        /// Gets/Sets SampleCategoryID.
        /// </summary>
        public int SampleCategoryID
        {
            get { return sampleCategoryIDField; }
            // SampleCategoryID is read only when the selection command is built, together with the
            // other three values.
            set { sampleCategoryIDField = value; }
        }

        /// <summary>
        /// Gets/Sets StatusID.
        /// </summary>
        public int StatusID
        {
            get { return statusIDField; }
            // StatusID is the last of the four values that together pick which samples the stored
            // procedure returns.
            set { statusIDField = value; }
        }
    }
    #endregion

    #region GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDSelectionFactory
    /// <summary>
    /// A Factory to construct the Select command object for the SamplesDAO object
    /// </summary>
    internal sealed class GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDSelectionFactory : ISelectionFactory<GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a ADO.Net Command object for Data Access
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDIdentity getSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDIdentity)
        {
            // The identity's job, location, category and status values are added to the command.
            DbCommand command = db.GetStoredProcCommand("GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusID");
            // jobID is added as Int64 to match the long JobID, while the three parameters below
            // are Int32. The DbType given here must match the property's type.
            db.AddInParameter(command, "jobID", DbType.Int64, getSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDIdentity.JobID);
            // Parameter names are passed to AddInParameter as written. They are the same strings
            // that MapDbParameterToBusinessEntityProperty accepts, so renaming one here means
            // changing its case label too.
            db.AddInParameter(command, "locationID", DbType.Int32, getSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDIdentity.LocationID);
            db.AddInParameter(command, "sampleCategoryID", DbType.Int32, getSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDIdentity.SampleCategoryID);
            // statusID is the last of the four inputs, and all four are always added, so the
            // procedure never receives fewer than four parameters from this factory.
            db.AddInParameter(command, "statusID", DbType.Int32, getSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDIdentity.StatusID);
            // The command is returned without being executed. Running it and reading its rows
            // happen outside this method.
            return command;
        }

        /// <summary>
        /// Maps a DataBase column to a Business entity property
        /// </summary>
        /// <param name="dbParameter">DataBase Column</param>
        /// <returns>Business entity property</returns>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // The switch compares strings exactly and is case-sensitive. For example, "jobID"
            // matches the first case, but "JobID" falls through to default and throws.
            switch (dbParameter)
            {
                // Each known name maps to itself. For example, passing "locationID" returns
                // "locationID" unchanged.
                case "jobID":
                    return "jobID";
                case "locationID":
                    return "locationID";
                case "sampleCategoryID":
                    return "sampleCategoryID";
                case "statusID":
                    // statusID is the last accepted name. Together the four cases cover exactly
                    // the parameters that ConstructSelectCommand adds.
                    return "statusID";
                default:
                    // The exception message is the rejected name itself. A null dbParameter
                    // matches no case, reaches this branch and also throws.
                    throw new ArgumentException(dbParameter);
            }
            
        }
    }


    #endregion


}
