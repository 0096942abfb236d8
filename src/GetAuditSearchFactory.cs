/*
 * Builds one Audit entity from the current row of a reader, for the rows returned by the audit
 * search. It reads the same sixteen columns, by name, as the other audit factories. A
 * database-null column is skipped so its property keeps the value a new Audit starts with, and
 * every other column is read with the getter for its stored type. A missing column, or a column
 * whose stored type differs from the getter, makes the call throw. The reader must already sit on
 * a row, since Construct reads only that row.
 */
using System;
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAuditSearchFactory : IDomainObjectFactory<Audit>
    {
        #region IDomainObjectFactory<Audit> Members
        /// <summary>
        /// Called once per returned row, so a page of search results yields one Audit per row in
        /// the order the procedure returns them.
        /// </summary>
        public Audit Construct(IDataReader reader)
        {
            Audit audit = new Audit();
            int ordinal = reader.GetOrdinal("AuditDescription");
            if (!reader.IsDBNull(ordinal))
            {
                audit.AuditDescription = reader.GetString(ordinal);
            }
            int auditIDOrdinal = reader.GetOrdinal("AuditID");
            if (!reader.IsDBNull(auditIDOrdinal))
            {
                // AuditID and JobID are read as 64-bit integers with no conversion, so their
                // columns must be bigint.
                audit.AuditID = reader.GetInt64(auditIDOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                audit.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if ((!reader.IsDBNull(createdOnOrdinal) && !reader.IsDBNull(createdOnOrdinal)))
            {
                // CreatedOn is stored as a nullable DateTime and is set only when the column holds
                // a value.
                audit.CreatedOn = new DateTime?(reader.GetDateTime(createdOnOrdinal));
            }
            int jobIDOrdinal = reader.GetOrdinal("JobID");
            if ((!reader.IsDBNull(jobIDOrdinal) && !reader.IsDBNull(jobIDOrdinal)))
            {
                audit.JobID = new long?(reader.GetInt64(jobIDOrdinal));
            }
            int jobXMLOrdinal = reader.GetOrdinal("JobXML");
            if (!reader.IsDBNull(jobXMLOrdinal))
            {
                audit.JobXML = reader.GetString(jobXMLOrdinal);
            }
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                // LocationID and Flags are read as 32-bit integers, so their columns must be
                // 32-bit ints.
                audit.LocationID = reader.GetInt32(locationIDOrdinal);
            }
            int resultXMLOrdinal = reader.GetOrdinal("ResultXML");
            if (!reader.IsDBNull(resultXMLOrdinal))
            {
                // The XML columns are copied as raw strings; their content is neither parsed nor
                // checked.
                audit.ResultXML = reader.GetString(resultXMLOrdinal);
            }
            int sampleXMLOrdinal = reader.GetOrdinal("SampleXML");
            if (!reader.IsDBNull(sampleXMLOrdinal))
            {
                audit.SampleXML = reader.GetString(sampleXMLOrdinal);
            }
            int workSheetMessageXMLOrdinal = reader.GetOrdinal("WorkSheetMessageXML");
            if (!reader.IsDBNull(workSheetMessageXMLOrdinal))
            {
                audit.WorkSheetMessageXML = reader.GetString(workSheetMessageXMLOrdinal);
            }
            int jobElementXMLOrdinal = reader.GetOrdinal("JobElementXML");
            if (!reader.IsDBNull(jobElementXMLOrdinal))
            {
                audit.JobElementXML = reader.GetString(jobElementXMLOrdinal);
            }
            int jobStandardXMLOrdinal = reader.GetOrdinal("JobStandardXML");
            if (!reader.IsDBNull(jobStandardXMLOrdinal))
            {
                audit.JobStandardXML = reader.GetString(jobStandardXMLOrdinal);
            }
            int jobSampleConfigurationXMLOrdinal = reader.GetOrdinal("JobSampleConfigurationXML");
            if (!reader.IsDBNull(jobSampleConfigurationXMLOrdinal))
            {
                audit.JobSampleConfigurationXML = reader.GetString(jobSampleConfigurationXMLOrdinal);
            }
            int jobLabSectionXMLOrdinal = reader.GetOrdinal("JobLabSectionXML");
            if (!reader.IsDBNull(jobLabSectionXMLOrdinal))
            {
                audit.JobLabSectionXML = reader.GetString(jobLabSectionXMLOrdinal);
            }
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                audit.Flags = new int?(reader.GetInt32(flagsOrdinal));
            }
            int belongsToOrdinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToOrdinal))
            {
                audit.BelongsTo = reader.GetString(belongsToOrdinal);
            }
            return audit;
        }
        #endregion
    }
}
