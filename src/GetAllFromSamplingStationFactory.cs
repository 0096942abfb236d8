/*
 * Turns the current row of a stored procedure result into a new SamplingStation. Construct reads
 * only the row the reader is already on, so the caller must call Read first and then call
 * Construct once per row; it never moves the reader itself. Each column is found by name, skipped
 * when NULL, and otherwise copied with the getter that matches the property's type. Column order
 * in the result set does not matter, but every named column must be present.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal class GetAllFromSamplingStationFactory : IDomainObjectFactory<SamplingStation>
  {
    #region IDomainObjectFactory<SamplingStation> Members

    /// <summary>
    /// Each call returns a fresh object and nothing is cached between rows, so two calls on the
    /// same row give two separate instances.
    /// </summary>
    public SamplingStation Construct(IDataReader reader)
                {
        SamplingStation result = new SamplingStation();
        // GetOrdinal throws when the result set lacks the named column, so dropping or renaming a
        // column in the procedure makes every row fail, not just rows where it is empty.
        int SamplingStationIDIndex = reader.GetOrdinal("SamplingStationID");
        if (!reader.IsDBNull(SamplingStationIDIndex))
        {
                            result.SamplingStationID = reader.GetInt32(SamplingStationIDIndex);
                        }

                        int LoadPortIDIndex = reader.GetOrdinal("LoadPortID");
                        // A NULL column is skipped rather than read, so the property keeps
                        // whatever value the new SamplingStation started with; for example, a row
                        // with a NULL LoadPortID comes back with LoadPortID as constructed instead
                        // of failing inside GetInt32.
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
                            // GetBoolean expects a bit-typed column, and the typed getters do not
                            // convert, so a text or numeric Active column would throw here.
                            result.Active = reader.GetBoolean(ActiveIndex);
                        }

                        int FlagsIndex = reader.GetOrdinal("Flags");
                        if (!reader.IsDBNull(FlagsIndex))
                        {
                            // Flags is read as a 32-bit integer here, while the Sample factory
                            // reads its own Flags column as 64-bit; each getter must match its own
                            // column's width.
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
                            // DivisionID is read with GetInt16, so the column must be a 16-bit
                            // integer; a wider column fails the cast rather than being narrowed.
                            result.DivisionID = reader.GetInt16(DivisionIDIndex);
        }

                        return result;
                    }

    #endregion
}
}
