/*
 * Turns one row of a data reader into a new SuiteInclusionExclusion entity. Construct handles one
 * column at a time in the same way: it looks up the column's ordinal by name, skips the column if
 * it holds DBNull, and otherwise copies the value into the matching property with the typed
 * getter. It reads only the reader's current row and never calls Read, so the caller must position
 * the reader before each call.
 */
using System;
using System.Text;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class DeleteAndInsertSuiteFactory : IDomainObjectFactory<SuiteInclusionExclusion>
    {
        #region IDomainObjectFactory<SuiteInclusionExclusion> Members

        /// <summary>
        /// Builds one entity per call from the current row. The result set must include every
        /// column named below, because GetOrdinal fails on a name it cannot find, even when that
        /// column's value would be null.
        /// </summary>
        public SuiteInclusionExclusion Construct(IDataReader reader)
        {
            // A property whose column is DBNull is never assigned, so it keeps the value the new
            // entity starts with.
            SuiteInclusionExclusion nSuiteInclusionExclusion = new SuiteInclusionExclusion();

            int iSuiteInclusionExclusionID = reader.GetOrdinal("SuiteInclusionExclusionID");
            if (!reader.IsDBNull(iSuiteInclusionExclusionID))
            {
                nSuiteInclusionExclusion.SuiteInclusionExclusionID = reader.GetInt32(iSuiteInclusionExclusionID);
            }

            int PreFormedHeaderID = reader.GetOrdinal("PreFormedHeaderID");
            if (!reader.IsDBNull(PreFormedHeaderID))
            {
                nSuiteInclusionExclusion.PreFormedHeaderID = reader.GetInt32(PreFormedHeaderID);
            }

            int BelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(BelongsTo))
            {
                nSuiteInclusionExclusion.BelongsTo = reader.GetString(BelongsTo);
            }

            int SuiteID = reader.GetOrdinal("SuiteID");
            if (!reader.IsDBNull(SuiteID))
            {
                nSuiteInclusionExclusion.SuiteID = reader.GetInt32(SuiteID);
            }

            int LastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOn))
            {
                nSuiteInclusionExclusion.LastUpdatedOn = reader.GetDateTime(LastUpdatedOn);
            }

            int LastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedBy))
            {
                nSuiteInclusionExclusion.LastUpdatedBy = reader.GetString(LastUpdatedBy);
            }

            int SpecType = reader.GetOrdinal("SpecType");
            if (!reader.IsDBNull(SpecType))
            {
                nSuiteInclusionExclusion.SpecType = reader.GetString(SpecType);
            }

            int IsInclusion = reader.GetOrdinal("IsInclusion");
            if (!reader.IsDBNull(IsInclusion))
            {
                nSuiteInclusionExclusion.IsInclusion = reader.GetBoolean(IsInclusion);
            }

            // JobID is read with GetInt64 while the other IDs use GetInt32, so the query has to
            // return this column as a 64-bit integer.
            int JobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(JobID))
            {
                nSuiteInclusionExclusion.JobID = reader.GetInt64(JobID);
            }

            int InvoiceGroupID = reader.GetOrdinal("InvoiceGroupID");
            if (!reader.IsDBNull(InvoiceGroupID))
            {
                nSuiteInclusionExclusion.InvoiceGroupID = reader.GetInt32(InvoiceGroupID);
            }

            int InvoiceBasis = reader.GetOrdinal("InvoiceBasis");
            if (!reader.IsDBNull(InvoiceBasis))
            {
                nSuiteInclusionExclusion.InvoiceBasis = reader.GetString(InvoiceBasis);
            }

            int ReportingUnitID = reader.GetOrdinal("ReportingUnitID");
            if (!reader.IsDBNull(ReportingUnitID))
            {
                nSuiteInclusionExclusion.ReportingUnitID = reader.GetInt32(ReportingUnitID);
            }

            // Trials is read with GetInt16, so the column must come back as a 16-bit integer for
            // the typed getter to succeed.
            int Trials = reader.GetOrdinal("Trials");
            if (!reader.IsDBNull(Trials))
            {
                nSuiteInclusionExclusion.Trials = reader.GetInt16(Trials);
            }

            int ElementName = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(ElementName))
            {
                nSuiteInclusionExclusion.ElementName = reader.GetString(ElementName);
            }

            int PreFormedHeaderName = reader.GetOrdinal("PreFormedHeaderName");
            if (!reader.IsDBNull(PreFormedHeaderName))
            {
                nSuiteInclusionExclusion.PreFormedHeaderName = reader.GetString(PreFormedHeaderName);
            }

            int GetPreFormedHeaderName = reader.GetOrdinal("PreFormedHeaderName");
            if (!reader.IsDBNull(GetPreFormedHeaderName))
            {
                nSuiteInclusionExclusion.PreFormedHeaderName = reader.GetString(GetPreFormedHeaderName);
            }

            int Instruction = reader.GetOrdinal("Instruction");
            if (!reader.IsDBNull(Instruction))
            {
                nSuiteInclusionExclusion.Instruction = reader.GetString(Instruction);
            }

            // The column name is Flags although the local is named Flag. The reader lookup uses
            // only the string, so only the string has to match the result set.
            int Flag = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(Flag))
            {
                nSuiteInclusionExclusion.Flags = reader.GetInt32(Flag);
            }


            return nSuiteInclusionExclusion;
        }
        #endregion
    }
}
