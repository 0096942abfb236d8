/*
 * Turns the current row of a reader over the GetUnitSearch results into a new Unit.
 * UnitRepository.GetUnitSearch passes this factory to Find, together with
 * GetUnitSearchSelectionFactory and a GetUnitSearchIdentity holding the filters. Construct reads
 * only the row at the reader's current position and does not advance the reader. Besides the usual
 * Unit columns it also reads RCount, so the search result set must supply that column on every row
 * or GetOrdinal throws.
 */
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Creates a Unit object from a record retruned from the GetUnitSearch stored procedure.
    /// </summary>
    internal class GetUnitSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Unit>
    {

        #region IDomainObjectFactory<Unit> Members

        /// <summary>
        /// Creates a new Unit object from the current row in the  reader.
        /// </summary>
        /// <param name="reader">A reader opened against the GetUnitSearch stored procedure.</param>
        public BraveNor.LIMS.DAL.BusinessEntities.Unit Construct(IDataReader reader)
        {
		 
			// One new Unit is built per row. A property whose column is NULL is left at whatever
			// the Unit constructor sets.
			BraveNor.LIMS.DAL.BusinessEntities.Unit item = new BraveNor.LIMS.DAL.BusinessEntities.Unit();
			 
            // RCount is read per row into the Unit itself, so each returned item carries its own
            // copy of the value.
            int rCountFieldIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountFieldIndex))
                 item.RCount = reader.GetInt32(rCountFieldIndex);
             
            // Columns are found by name, so their order in the result set does not matter. Each
            // IsDBNull test comes before the typed getter because GetInt32, GetString and the
            // other getters throw on NULL.
            int activeFieldIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeFieldIndex))
                 item.Active = reader.GetBoolean(activeFieldIndex);
             
            int locationIDFieldIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDFieldIndex))
                 item.LocationID = reader.GetInt32(locationIDFieldIndex);
             
            int unitIDFieldIndex = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(unitIDFieldIndex))
                 item.UnitID = reader.GetInt32(unitIDFieldIndex);
             
            int unitNameFieldIndex = reader.GetOrdinal("UnitName");
            if (!reader.IsDBNull(unitNameFieldIndex))
                 item.UnitName = reader.GetString(unitNameFieldIndex);
             
            int unitAbbreviationFieldIndex = reader.GetOrdinal("UnitAbbreviation");
            if (!reader.IsDBNull(unitAbbreviationFieldIndex))
                 item.UnitAbbreviation = reader.GetString(unitAbbreviationFieldIndex);
             
            int lastUpdatedOnFieldIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnFieldIndex))
                 item.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnFieldIndex);
             
            int lastUpdatedByFieldIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByFieldIndex))
                 item.LastUpdatedBy = reader.GetString(lastUpdatedByFieldIndex);
             
            int createdOnFieldIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnFieldIndex))
                 item.CreatedOn = reader.GetDateTime(createdOnFieldIndex);
             
            int createdByFieldIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByFieldIndex))
                 item.CreatedBy = reader.GetString(createdByFieldIndex);
             
            // UnitTypeID is read with GetInt32, like LocationID and UnitID, which throws
            // InvalidCastException if the column comes back as another numeric type such as
            // bigint.
            int unitTypeIDFieldIndex = reader.GetOrdinal("UnitTypeID");
            if (!reader.IsDBNull(unitTypeIDFieldIndex))
                 item.UnitTypeID = reader.GetInt32(unitTypeIDFieldIndex);

            return item;
        }

        #endregion

    }
}
