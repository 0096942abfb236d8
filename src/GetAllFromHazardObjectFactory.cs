/*
 * Turns the current row of a data reader into a HazardObject by copying twelve named columns onto
 * the matching properties one by one. Each column is looked up by name and checked for DB null,
 * and only then read with a typed getter. A null column leaves the property at whatever value a
 * new HazardObject starts with. The method never calls Read, so the caller must place the reader
 * on a row before each call.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromHazardObjectFactory : IDomainObjectFactory<HazardObject>
	{
		public HazardObject Construct(IDataReader reader)
		{
			var item = new HazardObject();
            // GetOrdinal finds the column by name, so the order of columns in the result set does
            // not matter. A result set without this column makes the call throw.
            int HazardObjectIDIndex = reader.GetOrdinal("HazardObjectID");
			if (!reader.IsDBNull(HazardObjectIDIndex))
            {
            			item.HazardObjectID=
					reader.GetInt32(HazardObjectIDIndex);
            }
            int HazardIDIndex = reader.GetOrdinal("HazardID");
			if (!reader.IsDBNull(HazardIDIndex))
            {
            			item.HazardID=
					reader.GetInt32(HazardIDIndex);
            }
            int NoteIDIndex = reader.GetOrdinal("NoteID");
			if (!reader.IsDBNull(NoteIDIndex))
            {
            			// NoteID is read with GetInt64, so the column must hold a 64-bit integer;
            			// the other ID columns here use GetInt32.
            			item.NoteID=
					reader.GetInt64(NoteIDIndex);
            }
            int SeverityIndex = reader.GetOrdinal("Severity");
			if (!reader.IsDBNull(SeverityIndex))
            {
            			item.Severity=
					reader.GetString(SeverityIndex);
            }
            int BelongsToIndex = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(BelongsToIndex))
            {
            			item.BelongsTo=
					reader.GetString(BelongsToIndex);
            }
            int RecordIDIndex = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(RecordIDIndex))
            {
            			item.RecordID=
					reader.GetString(RecordIDIndex);
            }
            int ActiveIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ActiveIndex))
            {
            			item.Active=
					reader.GetBoolean(ActiveIndex);
            }
            int FlagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(FlagsIndex))
            {
            			item.Flags=
					reader.GetInt32(FlagsIndex);
            }
            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(CreatedOnIndex))
            {
            			item.CreatedOn=
					reader.GetDateTime(CreatedOnIndex);
            }
            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(CreatedByIndex))
            {
            			item.CreatedBy=
					reader.GetString(CreatedByIndex);
            }
            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(LastUpdatedOnIndex))
            {
            			item.LastUpdatedOn=
					reader.GetDateTime(LastUpdatedOnIndex);
            }
            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(LastUpdatedByIndex))
            {
            			item.LastUpdatedBy=
					reader.GetString(LastUpdatedByIndex);
            }
            				
			// A new object is returned on every call, and no state is kept between rows.
			return item;
		}
	}
}
