/*
 * Maps one row with seven named columns into a NoteType, such as the rows
 * GetAllFromNoteTypeSelectionFactory's command returns. Each ordinal is looked up by column name,
 * so column order in the result set does not matter, but a column that is absent makes GetOrdinal
 * throw. NULL columns are skipped, and those properties keep the values a newly constructed
 * NoteType has.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Header

    /// <summary>
    /// Factory for NoteType business entities. 
    /// </summary>

    #endregion
    internal class GetAllFromNoteTypeFactory : IDomainObjectFactory<NoteType>
    {
        public NoteType Construct(IDataReader reader)
        {
            // The reader is not advanced here, so the caller positions it on a row before each
            // call.
            NoteType newObject = new NoteType();

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                newObject.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                // CreatedOn and LastUpdatedOn are read with GetDateTime, so those columns must
                // hold date/time values or the typed read throws.
                newObject.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                newObject.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                newObject.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                newObject.LocationID = reader.GetInt32(locationIDOrdinal);
            }

            int noteTypeIDOrdinal = reader.GetOrdinal("NoteTypeID");
            if (!reader.IsDBNull(noteTypeIDOrdinal))
            {
                // NoteTypeID and LocationID are read with GetInt32, which needs 32-bit integer
                // columns.
                newObject.NoteTypeID = reader.GetInt32(noteTypeIDOrdinal);
            }

            int noteTypeNameOrdinal = reader.GetOrdinal("NoteTypeName");
            if (!reader.IsDBNull(noteTypeNameOrdinal))
            {
                newObject.NoteTypeName = reader.GetString(noteTypeNameOrdinal);
            }


            return newObject;
        }
    }
}
