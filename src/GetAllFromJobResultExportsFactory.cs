/*
 * Turns the current row of an open data reader into a new JobResultExports entity, one column at a
 * time. Each column is found by name, checked for NULL, and then read with the typed getter that
 * matches the property. A NULL column leaves its property at whatever the JobResultExports
 * constructor sets. The method never advances the reader: the caller positions it on a row and
 * calls Construct once for each row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Knows how to construct a JobResultExports instance
	/// from information retrieved from the database. 
	/// </summary>														
	internal class GetAllFromJobResultExportsFactory : IDomainObjectFactory<JobResultExports>
	{
		#region Interface IDomainObjectFactory 

		/// <summary>
		/// Extracts a JobResultExports instance from a IDataReader
		/// </summary>		
		/// <param name="reader">The data reader</param>
		/// <returns>A fully constructed JobResultExports instance.</returns>
        public JobResultExports Construct(IDataReader reader)
        {
            // Each call builds a fresh instance, so entities built from successive rows share no
            // state.
            JobResultExports jobResultExportsTemp = new JobResultExports();
            // GetOrdinal throws if the result set has no column of this name, so every column read
            // here must be returned by the query that feeds this factory.
            int active = reader.GetOrdinal("Active");
            // A typed getter throws on a NULL column; this guard skips the read, so a NULL Active
            // leaves the property at its default.
            if (!reader.IsDBNull(active))
                jobResultExportsTemp.Active = reader.GetBoolean(active);
            int clientID = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(clientID))
                jobResultExportsTemp.ClientID = reader.GetInt32(clientID);
            int createdBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdBy))
                jobResultExportsTemp.CreatedBy = reader.GetString(createdBy);
            // The typed getters do not convert between types, so each column's type must match its
            // getter: a datetime column here, a bit column for Active and IsSent.
            int createdOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOn))
                jobResultExportsTemp.CreatedOn = reader.GetDateTime(createdOn);
            int destination = reader.GetOrdinal("Destination");
            if (!reader.IsDBNull(destination))
                jobResultExportsTemp.Destination = reader.GetString(destination);
            int exportedBy = reader.GetOrdinal("ExportedBy");
            if (!reader.IsDBNull(exportedBy))
                jobResultExportsTemp.ExportedBy = reader.GetString(exportedBy);
            int exportedOn = reader.GetOrdinal("ExportedOn");
            if (!reader.IsDBNull(exportedOn))
                jobResultExportsTemp.ExportedOn = reader.GetDateTime(exportedOn);
            int exportFileType = reader.GetOrdinal("ExportFileType");
            if (!reader.IsDBNull(exportFileType))
                jobResultExportsTemp.ExportFileType = reader.GetString(exportFileType);
            int flags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flags))
                jobResultExportsTemp.Flags = reader.GetInt32(flags);
            int isSent = reader.GetOrdinal("IsSent");
            if (!reader.IsDBNull(isSent))
                jobResultExportsTemp.IsSent = reader.GetBoolean(isSent);
            // JobID is read as a 64-bit integer, so its column must be bigint; the other ID
            // columns are read with GetInt32.
            int jobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobID))
                jobResultExportsTemp.JobID = reader.GetInt64(jobID);
            int jobResultExportsID = reader.GetOrdinal("JobResultExportsID");
            if (!reader.IsDBNull(jobResultExportsID))
                jobResultExportsTemp.JobResultExportsID = reader.GetInt32(jobResultExportsID);
            int lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedBy))
                jobResultExportsTemp.LastUpdatedBy = reader.GetString(lastUpdatedBy);
            int lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOn))
                jobResultExportsTemp.LastUpdatedOn = reader.GetDateTime(lastUpdatedOn);
            int locationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationID))
                jobResultExportsTemp.LocationID = reader.GetInt32(locationID);
            int resultFileName = reader.GetOrdinal("ResultFileName");
            if (!reader.IsDBNull(resultFileName))
                jobResultExportsTemp.ResultFileName = reader.GetString(resultFileName);
            int resultOutputPath = reader.GetOrdinal("ResultOutputPath");
            if (!reader.IsDBNull(resultOutputPath))
                jobResultExportsTemp.ResultOutputPath = reader.GetString(resultOutputPath);
            int transmissionTypeFlag = reader.GetOrdinal("TransmissionTypeFlag");
            if (!reader.IsDBNull(transmissionTypeFlag))
                jobResultExportsTemp.TransmissionTypeFlag = reader.GetInt32(transmissionTypeFlag);
            // ErrorMessage is read last, but the order of reads does not matter because each
            // lookup is by name, not by position.
            int errorMessage = reader.GetOrdinal("ErrorMessage");
            if (!reader.IsDBNull(errorMessage))
                jobResultExportsTemp.ErrorMessage = reader.GetString(errorMessage);
            // The entity is returned even if every column was NULL; no row-level validation
            // happens here.
            return jobResultExportsTemp;
        }

        #endregion
    }
}
