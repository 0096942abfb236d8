/*
 * Builds one Audit entity from the current row of a data reader, for the rows returned by the
 * all-audits query. Each of the sixteen columns is looked up by name, checked for database null
 * and read with the getter that matches its stored type. A null column is skipped, so the matching
 * property keeps whatever value a new Audit starts with. Looking columns up by name means column
 * order in the result set does not matter, but a missing column makes GetOrdinal throw and a
 * column whose stored type differs from the getter makes the read throw.
 */
using System;
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromAuditFactory : IDomainObjectFactory<Audit>
    {
        #region IDomainObjectFactory<Audit> Members
        /// <summary>
        /// The reader must already be positioned on a row, because Construct never calls Read. Each
        /// call yields exactly one Audit.
        /// </summary>
        public Audit Construct(IDataReader reader)
        {
            Audit audit = new Audit();
            // Each column follows the same three steps: find its ordinal by name, skip it when it
            // is database null, and otherwise read it with the typed getter.
            int ordinal = reader.GetOrdinal("AuditDescription");
            if (!reader.IsDBNull(ordinal))
            {
                audit.AuditDescription = reader.GetString(ordinal);
            }
            int auditIDOrdinal = reader.GetOrdinal("AuditID");
            if (!reader.IsDBNull(auditIDOrdinal))
            {
                // The key is read with GetInt64, which does not convert, so the column must hold a
                // 64-bit integer.
                audit.AuditID = reader.GetInt64(auditIDOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                audit.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                // CreatedOn, JobID and Flags are wrapped explicitly as nullable values before
                // assignment.
                audit.CreatedOn = new DateTime?(reader.GetDateTime(createdOnOrdinal));
            }
            int jobIDOrdinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDOrdinal))
            {
                audit.JobID = new long?(reader.GetInt64(jobIDOrdinal));
            }
            int jobXMLOrdinal = reader.GetOrdinal("JobXML");
            if (!reader.IsDBNull(jobXMLOrdinal))
            {
                // The XML columns are read as plain strings; no parsing or checking of their
                // content happens here.
                audit.JobXML = reader.GetString(jobXMLOrdinal);
            }
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                // LocationID is read as a 32-bit integer, unlike the 64-bit AuditID and JobID, so
                // its column must be a 32-bit int.
                audit.LocationID = reader.GetInt32(locationIDOrdinal);
            }
            int resultXMLOrdinal = reader.GetOrdinal("ResultXML");
            if (!reader.IsDBNull(resultXMLOrdinal))
            {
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
