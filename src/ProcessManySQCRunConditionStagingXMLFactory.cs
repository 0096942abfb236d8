/*
 * Turns one row returned by the ProcessManySQCRunConditionStagingXML procedure into a
 * SQCRunConditionStaging entity. The repository method of the same name hands this factory to
 * Find, together with the XML selection factory. It reads the same columns as
 * GetSQCRunConditionStagingSearchFactory, except that it reads ActionRequired where that factory
 * reads RCount. The procedure's result set must supply these columns under exactly these names.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The obligatory factory class to the factory pattern.
    /// </summary>
    internal class ProcessManySQCRunConditionStagingXMLFactory : IDomainObjectFactory<SQCRunConditionStaging>
    {
        /// <summary>
        /// Constructs a new instanec of SQCRunConditionStaging.
        /// </summary>
        /// <param name="reader">A data containing SQCRunConditionStaging data.</param>
        /// <returns>A populated SQCRunConditionStaging.</returns>
        public SQCRunConditionStaging Construct(IDataReader reader)
        {
            // Fields whose column holds NULL are skipped and keep whatever value the new entity
            // starts with.
            SQCRunConditionStaging sQCRunConditionStaging = new SQCRunConditionStaging();
                        // Each column is found by name, so column order does not matter. A result
                        // set lacking any of these names makes GetOrdinal throw instead of
                        // skipping the field.
                        int ordinalSQCRunConditionStagingID = reader.GetOrdinal("SQCRunConditionStagingID");
            // The IsDBNull check comes first because the typed getters throw on a NULL value
            // instead of returning a default.
            if (!reader.IsDBNull(ordinalSQCRunConditionStagingID))
            {
                sQCRunConditionStaging.SQCRunConditionStagingID = reader.GetInt64(ordinalSQCRunConditionStagingID);
            }
            int ordinalTestID = reader.GetOrdinal("TestID");
            if (!reader.IsDBNull(ordinalTestID))
            {
                sQCRunConditionStaging.TestID = reader.GetInt64(ordinalTestID);

            }
            int ordinalStatus = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(ordinalStatus))
            {
                sQCRunConditionStaging.Status = reader.GetString(ordinalStatus);
            }
            int ordinalDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinalDivisionID))
            {
                // Typed getters such as GetInt16 expect the column to already hold that type.
                // DivisionID must come back as a 16-bit integer, LocationID as a 32-bit one and
                // TestID as a 64-bit one.
                sQCRunConditionStaging.DivisionID = reader.GetInt16(ordinalDivisionID);

            }
            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID))
            {
                sQCRunConditionStaging.LocationID = reader.GetInt32(ordinalLocationID);

            }
            int ordinalDigestCode = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(ordinalDigestCode))
            {
                sQCRunConditionStaging.DigestCode = reader.GetString(ordinalDigestCode);
            }
            int ordinalInstrumentID = reader.GetOrdinal("InstrumentID");
            if (!reader.IsDBNull(ordinalInstrumentID))
            {
                sQCRunConditionStaging.InstrumentID = reader.GetInt32(ordinalInstrumentID);

            }
            int ordinalProcessedBy = reader.GetOrdinal("ProcessedBy");
            if (!reader.IsDBNull(ordinalProcessedBy))
            {
                sQCRunConditionStaging.ProcessedBy = reader.GetString(ordinalProcessedBy);
            }
            int ordinalProcessedOn = reader.GetOrdinal("ProcessedOn");
            if (!reader.IsDBNull(ordinalProcessedOn))
            {
                // Dates are taken as the DateTime values the reader returns, with no time-zone
                // adjustment here.
                sQCRunConditionStaging.ProcessedOn = reader.GetDateTime(ordinalProcessedOn);

            }
            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                sQCRunConditionStaging.Flags = reader.GetInt32(ordinalFlags);

            }
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                sQCRunConditionStaging.CreatedOn = reader.GetDateTime(ordinalCreatedOn);

            }
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                sQCRunConditionStaging.CreatedBy = reader.GetString(ordinalCreatedBy);
            }
            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                sQCRunConditionStaging.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);

            }
            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                sQCRunConditionStaging.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }
            // ActionRequired is read by this factory but not by the search factory.
            int ordinalActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinalActionRequired))
            {
                sQCRunConditionStaging.ActionRequired = reader.GetString(ordinalActionRequired);
            }
            // SchemeID alone is read through the GetDataValue<int> helper by column name, with no
            // IsDBNull guard written here.
            sQCRunConditionStaging.SchemeID = reader.GetDataValue<int>("SchemeID");
                         
            return sQCRunConditionStaging;
        }
    }
}
