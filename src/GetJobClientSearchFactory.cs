/*
 * Turns one row of the GetJobClientSearch result into a JobClient, copying each known column into
 * the matching property. JobClientRepository.GetJobClientSearch passes an instance to Find
 * together with GetJobClientSearchSelectionFactory, so every column read here must be one that
 * procedure returns. Besides the entity columns, the row carries RCount, which is also copied onto
 * the JobClient.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobClientSearchFactory : IDomainObjectFactory<JobClient>
    {
        #region IDomainObjectFactory<JobClient> Members
        public JobClient Construct(IDataReader reader)
        {
            // Reads only the reader's current row and never calls Read, so advancing the reader is
            // left to the caller.
            JobClient jobClient = new JobClient();
            //RecordCount
            int rCountOrd = reader.GetOrdinal("RCount");
            // Each column is looked up by name, so every name here must exist in the result; a
            // DBNull value skips the assignment and leaves the property as the new JobClient has
            // it.
            if (!reader.IsDBNull(rCountOrd) )
            {
                jobClient.RCount = reader.GetInt32(rCountOrd);
            }
            //JobID
            int jobIDOrd = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDOrd) )
            {
                jobClient.JobID = reader.GetInt64(jobIDOrd);
            }
            //ClientID
            int clientIDOrd = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(clientIDOrd) )
            {
                jobClient.ClientID = reader.GetInt32(clientIDOrd);
            }
            //ReportedClientName
            int reportedClientNameOrd = reader.GetOrdinal("ReportedClientName");
            if (!reader.IsDBNull(reportedClientNameOrd) )
            {
                jobClient.ReportedClientName = reader.GetString(reportedClientNameOrd);
            }
            //Flags
            int flagsOrd = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrd) )
            {
                jobClient.Flags = reader.GetInt32(flagsOrd);
            }
            //CreatedOn
            int createdOnOrd = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrd) )
            {
                jobClient.CreatedOn = reader.GetDateTime(createdOnOrd);
            }
            //CreatedBy
            int createdByOrd = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrd) )
            {
                jobClient.CreatedBy = reader.GetString(createdByOrd);
            }
            //BelongsTo
            int belongsToOrd = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToOrd) )
            {
                jobClient.BelongsTo = reader.GetString(belongsToOrd);
            }
            int RecordIDOrd = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(RecordIDOrd))
            {
                jobClient.RecordID = reader.GetString(RecordIDOrd);
            }
            int AddressIDOrd = reader.GetOrdinal("AddressID");
            if (!reader.IsDBNull(AddressIDOrd))
            {
                jobClient.AddressID = reader.GetInt32(AddressIDOrd);
            }
            // Unlike the other columns, this one goes through the GetDataValue extension instead
            // of an explicit ordinal lookup and IsDBNull check.
            jobClient.SourceSystemClientID = reader.GetDataValue<string>("SourceSystemClientID");
            return jobClient;
        }
        #endregion
    }
}
