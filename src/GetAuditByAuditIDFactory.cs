/*
 * Builds one Audit entity from the current row of a reader, for the result of the lookup by audit
 * key. It reads the same sixteen columns, in the same way, as the all-audits factory. Each column
 * is found by name, skipped when it is database null and otherwise read with the getter for its
 * stored type, so a null column leaves the property at the value a new Audit starts with. A
 * missing column or a stored type that differs from the getter makes the call throw.
 */
using System;
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAuditByAuditIDFactory : IDomainObjectFactory<Audit>
    {
        #region IDomainObjectFactory<Audit> Members
        /// <summary>
        /// The caller must have moved the reader onto a row before calling; this method reads only
        /// that row and never advances the reader.
        /// </summary>
        public Audit Construct(IDataReader reader)
        {
            Audit audit = new Audit();
            // The ordinal is looked up by column name on each call, so the procedure may return
            // its columns in any order.
            int ordinal = reader.GetOrdinal("AuditDescription");
            if (!reader.IsDBNull(ordinal))
            {
                audit.AuditDescription = reader.GetString(ordinal);
            }
            int auditIDOrdinal = reader.GetOrdinal("AuditID");
            if (!reader.IsDBNull(auditIDOrdinal))
            {
                // GetInt64 performs no conversion, so the AuditID column must be a 64-bit integer;
                // JobID below has the same requirement.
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
                // The date is wrapped as a nullable DateTime; when the column is null this
                // assignment is skipped entirely.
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
                // Each XML-named column is copied as a raw string without parsing.
                audit.JobXML = reader.GetString(jobXMLOrdinal);
            }
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                // LocationID uses the 32-bit getter, so a 64-bit column here makes the read throw.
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
