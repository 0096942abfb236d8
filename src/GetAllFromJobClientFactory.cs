/*
 * Turns the current row of a job-client result set into a JobClient by reading ten columns by
 * name. The caller must already have moved the reader onto a row; Construct reads that row and
 * never advances the reader. Every column except SourceSystemClientID is read only after an
 * IsDBNull check, so a NULL in the database leaves that property at the value new JobClient() gave
 * it.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromJobClientFactory : IDomainObjectFactory<JobClient>
    {
        public JobClient Construct(IDataReader reader)
        {
            JobClient detail = new JobClient();
            // GetOrdinal finds a column by its name, so the result set must contain every column
            // read here, though their order does not matter.
            int jobIDOrdinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDOrdinal))
                detail.JobID = reader.GetInt64(jobIDOrdinal);
            int clientIDOrdinal = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(clientIDOrdinal))
                detail.ClientID = reader.GetInt32(clientIDOrdinal);
            int reportedClientNameOrdinal = reader.GetOrdinal("ReportedClientName");
            if (!reader.IsDBNull(reportedClientNameOrdinal))
                detail.ReportedClientName = reader.GetString(reportedClientNameOrdinal);
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                detail.Flags = reader.GetInt32(flagsOrdinal);
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                detail.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                detail.CreatedBy = reader.GetString(createdByOrdinal);
            int belongsToOrdinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToOrdinal))
                detail.BelongsTo = reader.GetString(belongsToOrdinal);
            int recordIDOrdinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDOrdinal))
                detail.RecordID = reader.GetString(recordIDOrdinal);
            int addressIDOrdinal = reader.GetOrdinal("AddressID");
            if (!reader.IsDBNull(addressIDOrdinal))
                detail.AddressID = reader.GetInt32(addressIDOrdinal);
            // This column goes through the GetDataValue<string> helper, looked up by column name,
            // instead of the ordinal and IsDBNull pattern used above.
            detail.SourceSystemClientID = reader.GetDataValue<string>("SourceSystemClientID");
            return detail;
        }
    }
}
