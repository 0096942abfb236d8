/*
 * Turns the current row of a data reader into a Job by reading each expected column by name and
 * copying every non-NULL value into the matching property. Construct does not move the reader, so
 * the caller must already have placed it on a row, and the caller still owns it afterwards. Every
 * column named here must be in the result set, even when all its values are NULL.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Text;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System.Data;

    /// <summary>
    /// Holds no state and keeps no reference to the reader between calls, so one instance can build
    /// any number of rows.
    /// </summary>
    internal class GetAllFromJobFactory : IDomainObjectFactory<Job>
    {
        #region IDomainObjectFactory<Job> Members

        /// <summary>
        /// Returns a new Job on each call. Columns are found by name, so their order in the result
        /// set does not matter. A missing column makes GetOrdinal throw IndexOutOfRangeException
        /// before any later column is read.
        /// </summary>
        public Job Construct(IDataReader reader)
        {
            // Because each row starts from a fresh Job, a NULL column leaves that property at
            // whatever the Job constructor gives it, not at a value from an earlier row. For
            // example, a row with ClientID NULL and JobID 42 gives JobID 42 and an untouched
            // ClientID.
            Job job = new Job();


            int clientIDOrdinal = reader.GetOrdinal("ClientID");
                // The IsDBNull check must come first, because typed getters such as GetInt32 throw
                // on a NULL value instead of returning a default.
                if(!reader.IsDBNull(clientIDOrdinal))
                {
                    job.ClientID = reader.GetInt32(clientIDOrdinal);
                }

            int clientOrderNOOrdinal = reader.GetOrdinal("ClientOrderNO");
                if(!reader.IsDBNull(clientOrderNOOrdinal))
                {
                    job.ClientOrderNO = reader.GetString(clientOrderNOOrdinal);
                }

            int consignmentNoteOrdinal = reader.GetOrdinal("ConsignmentNote");
                if(!reader.IsDBNull(consignmentNoteOrdinal))
                {
                    job.ConsignmentNote = reader.GetString(consignmentNoteOrdinal);
                }

            int courierIDOrdinal = reader.GetOrdinal("CourierID");
                if(!reader.IsDBNull(courierIDOrdinal))
                {
                    job.CourierID = reader.GetInt32(courierIDOrdinal);
                }


            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
                if(!reader.IsDBNull(createdByOrdinal))
                {
                    job.CreatedBy = reader.GetString(createdByOrdinal);
                }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
                if(!reader.IsDBNull(createdOnOrdinal))
                {
                    // CreatedOn is copied exactly as the reader returns it; no time-zone
                    // conversion happens here.
                    job.CreatedOn = reader.GetDateTime(createdOnOrdinal);
                }

            int dateReceivedOrdinal = reader.GetOrdinal("DateReceived");
                if(!reader.IsDBNull(dateReceivedOrdinal))
                {
                    job.DateReceived = reader.GetDateTime(dateReceivedOrdinal);
                }

            int departmentsIDOrdinal = reader.GetOrdinal("DepartmentsID");
                if(!reader.IsDBNull(departmentsIDOrdinal))
                {
                    job.DepartmentsID = reader.GetInt32(departmentsIDOrdinal);
                }

            int estimatedDaysToFinishOrdinal = reader.GetOrdinal("EstimatedDaysToFinish");
                if(!reader.IsDBNull(estimatedDaysToFinishOrdinal))
                {
                    // EstimatedDaysToFinish is copied as a whole number, and nothing here checks
                    // its range or compares it with TargetDaysToFinish.
                    job.EstimatedDaysToFinish = reader.GetInt32(estimatedDaysToFinishOrdinal);
                }

            int fibrousOrdinal = reader.GetOrdinal("Fibrous");
                if(!reader.IsDBNull(fibrousOrdinal))
                {
                    // Fibrous is read with GetBoolean, so the column must hold a boolean (bit)
                    // value rather than integer 0/1.
                    job.Fibrous = reader.GetBoolean(fibrousOrdinal);
                }

            int flagsOrdinal = reader.GetOrdinal("Flags");
                if(!reader.IsDBNull(flagsOrdinal))
                {
                    // Flags comes back as a single Int32, and this method gives no meaning to its
                    // bits.
                    job.Flags = reader.GetInt32(flagsOrdinal);
                }

            int jobDescriptionOrdinal = reader.GetOrdinal("JobDescription");
                if(!reader.IsDBNull(jobDescriptionOrdinal))
                {
                    job.JobDescription = reader.GetString(jobDescriptionOrdinal);
                }

            int jobIDOrdinal = reader.GetOrdinal("JobID");
                if(!reader.IsDBNull(jobIDOrdinal))
                {
                    // JobID is read with GetInt64, so the column must be a 64-bit integer. With
                    // SqlDataReader, a narrower int column makes this call throw
                    // InvalidCastException rather than widen the value.
                    job.JobID = reader.GetInt64(jobIDOrdinal);
                }

            int jobPrefixOrdinal = reader.GetOrdinal("JobPrefix");
                if(!reader.IsDBNull(jobPrefixOrdinal))
                {
                    job.JobPrefix = reader.GetString(jobPrefixOrdinal);
                }

            int jobSuffixOrdinal = reader.GetOrdinal("JobSuffix");
                if(!reader.IsDBNull(jobSuffixOrdinal))
                {
                    job.JobSuffix = reader.GetString(jobSuffixOrdinal);
                }

            int jobTypeIDOrdinal = reader.GetOrdinal("JobTypeID");
                if(!reader.IsDBNull(jobTypeIDOrdinal))
                {
                    job.JobTypeID = reader.GetInt32(jobTypeIDOrdinal);
                }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
                if(!reader.IsDBNull(lastUpdatedByOrdinal))
                {
                    job.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
                }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
                if(!reader.IsDBNull(lastUpdatedOnOrdinal))
                {
                    // LastUpdatedOn is copied as returned, with no conversion.
                    job.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
                }

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
                if(!reader.IsDBNull(locationIDOrdinal))
                {
                    job.LocationID = reader.GetInt32(locationIDOrdinal);
                }

            int projectOrdinal = reader.GetOrdinal("Project");
                if(!reader.IsDBNull(projectOrdinal))
                {
                    job.Project = reader.GetString(projectOrdinal);
                }

            int samplePrepTypeIDOrdinal = reader.GetOrdinal("SamplePrepTypeID");
                if(!reader.IsDBNull(samplePrepTypeIDOrdinal))
                {
                    job.SamplePrepTypeID = reader.GetInt32(samplePrepTypeIDOrdinal);
                }

            int sampleTypeIDOrdinal = reader.GetOrdinal("SampleTypeID");
                if(!reader.IsDBNull(sampleTypeIDOrdinal))
                {
                    job.SampleTypeID = reader.GetInt32(sampleTypeIDOrdinal);
                }

            int statusIDOrdinal = reader.GetOrdinal("StatusID");
                if(!reader.IsDBNull(statusIDOrdinal))
                {
                    job.StatusID = reader.GetInt32(statusIDOrdinal);
                }

            int targetDaysToFinishOrdinal = reader.GetOrdinal("TargetDaysToFinish");
                if(!reader.IsDBNull(targetDaysToFinishOrdinal))
                {
                    job.TargetDaysToFinish = reader.GetInt32(targetDaysToFinishOrdinal);
                }

            int yardLocationIDOrdinal = reader.GetOrdinal("YardLocationID");
                if(!reader.IsDBNull(yardLocationIDOrdinal))
                {
                    job.YardLocationID = reader.GetInt32(yardLocationIDOrdinal);
                }

            int jobNameOrdinal = reader.GetOrdinal("JobName");
                if(!reader.IsDBNull(jobNameOrdinal))
                {
                    job.JobName = reader.GetString(jobNameOrdinal);
                }

            int coreDiameterOrdinal = reader.GetOrdinal("CoreDiameter");
                if(!reader.IsDBNull(coreDiameterOrdinal))
                {
                    // CoreDiameter is read with GetDecimal, which keeps the exact decimal value
                    // without passing through floating point.
                    job.CoreDiameter = reader.GetDecimal(coreDiameterOrdinal);
                }

            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
                if(!reader.IsDBNull(divisionIDOrdinal))
                {
                    // DivisionID is the only 16-bit read here. The column must be a 16-bit integer
                    // (smallint in SQL Server), unlike the 32-bit ID columns above.
                    job.DivisionID = reader.GetInt16(divisionIDOrdinal);
                }

            int jobTemplateOrdinal = reader.GetOrdinal("JobTemplate");
                if(!reader.IsDBNull(jobTemplateOrdinal))
                {
                    // JobTemplate is copied as a plain string, and nothing here parses or checks
                    // its content.
                    job.JobTemplate = reader.GetString(jobTemplateOrdinal);
                }
    
            // By this point every non-NULL column has been copied. The reader stays on the same
            // row, and moving it on is left to the caller.
            return job;
        }

        #endregion
    }
}
