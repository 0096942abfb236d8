/*
 * Turns a row from the single-station lookup into a new SamplingStation. It reads the same columns
 * with the same getters as the factory for the full station list, so a change to the station
 * columns applies to both. Construct works only on the reader's current row: the caller calls Read
 * first, and each call gives one new object.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetSamplingStationBySamplingStationIDFactory : IDomainObjectFactory<SamplingStation>
        {
    #region IDomainObjectFactory<SamplingStation> Members

    /// <summary>
    /// Nothing here checks how many rows the result holds; the object is built from whichever row
    /// the reader is on.
    /// </summary>
    public SamplingStation Construct(IDataReader reader)
        {
        SamplingStation result = new SamplingStation();
        int SamplingStationIDIndex = reader.GetOrdinal("SamplingStationID");
        // NULL columns are skipped, so the property keeps the value the new SamplingStation starts
        // with; for example, a NULL SamplingStationDescription leaves that property as constructed
        // instead of failing in GetString.
        if (!reader.IsDBNull(SamplingStationIDIndex))
        {
        result.SamplingStationID = reader.GetInt32(SamplingStationIDIndex);
    }

                        // GetOrdinal throws for a missing column, so the single-station procedure
                        // must return every column this method names.
                        int LoadPortIDIndex = reader.GetOrdinal("LoadPortID");
                        if (!reader.IsDBNull(LoadPortIDIndex))
                        {
                            result.LoadPortID = reader.GetInt32(LoadPortIDIndex);
                        }

                        int SamplingStationNameIndex = reader.GetOrdinal("SamplingStationName");
                        if (!reader.IsDBNull(SamplingStationNameIndex))
                        {
                            result.SamplingStationName = reader.GetString(SamplingStationNameIndex);
                        }

                        int SamplingStationDescriptionIndex = reader.GetOrdinal("SamplingStationDescription");
                        if (!reader.IsDBNull(SamplingStationDescriptionIndex))
                        {
                            result.SamplingStationDescription = reader.GetString(SamplingStationDescriptionIndex);
                        }

                        int ActiveIndex = reader.GetOrdinal("Active");
                        if (!reader.IsDBNull(ActiveIndex))
                        {
                            result.Active = reader.GetBoolean(ActiveIndex);
                        }

                        int FlagsIndex = reader.GetOrdinal("Flags");
                        if (!reader.IsDBNull(FlagsIndex))
                        {
                            // Flags is a 32-bit read here, so a 64-bit column would throw rather
                            // than be narrowed.
                            result.Flags = reader.GetInt32(FlagsIndex);
                        }

                        int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
                        if (!reader.IsDBNull(CreatedOnIndex))
                        {
                            result.CreatedOn = reader.GetDateTime(CreatedOnIndex);
                        }

                        int CreatedByIndex = reader.GetOrdinal("CreatedBy");
                        if (!reader.IsDBNull(CreatedByIndex))
                        {
                            result.CreatedBy = reader.GetString(CreatedByIndex);
                        }

                        int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
                        if (!reader.IsDBNull(LastUpdatedOnIndex))
                        {
                            result.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
                        }

                        int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
                        if (!reader.IsDBNull(LastUpdatedByIndex))
                        {
                            result.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
                        }

                        int DivisionIDIndex = reader.GetOrdinal("DivisionID");
                        if (!reader.IsDBNull(DivisionIDIndex))
                        {
                            // GetInt16 requires a 16-bit DivisionID column, the same width the
                            // other factories in this document read.
                            result.DivisionID = reader.GetInt16(DivisionIDIndex);
        }

                        return result;
                    }

    #endregion
}
}
