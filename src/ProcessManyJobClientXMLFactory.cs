/*
 * Turns one row returned by the ProcessManyJobClientXML stored procedure into a JobClient.
 * JobClientRepository.ProcessManyJobClientXML passes it to Find together with
 * ProcessManyJobClientXMLSelectionFactory. It reads the same entity columns as
 * GetJobClientSearchFactory except RCount, and adds ActionRequired, so the procedure's result must
 * contain every column named here.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyJobClientXMLFactory : IDomainObjectFactory<JobClient>
    {
        #region IDomainObjectFactory<JobClient> Members
        public JobClient Construct(IDataReader reader)
        {
            // Works on the reader's current row only and never calls Read.
            JobClient jobClient = new JobClient();
            //JobID
            int jobIDOrd = reader.GetOrdinal("JobID");
            // GetOrdinal finds each column by name, and a DBNull value skips the assignment,
            // leaving the property as the new JobClient set it. Non-null values must match their
            // getter, for example JobID as Int64 and ClientID as Int32.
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
            // SourceSystemClientID goes through the GetDataValue extension rather than the ordinal
            // and IsDBNull pattern.
            jobClient.SourceSystemClientID = reader.GetDataValue<string>("SourceSystemClientID");
            // ActionRequired is read as a string and is the one column this factory reads beyond
            // the search factory's entity columns.
            int ActionRequiredOrd = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ActionRequiredOrd))
            {
                jobClient.ActionRequired = reader.GetString(ActionRequiredOrd);
            }

            return jobClient;
        }
        #endregion
    }
}
