/*
 * Builds one Rollover entity from the current row of a data reader. RolloverRepository passes it
 * to Find and FindOne for the all-rows, by-roller, by-unit and search queries, so each of those
 * result sets must carry every column read here. Each column is looked up by name and copied only
 * when it is not NULL; otherwise the property keeps whatever the new Rollover gave it.
 */
using global::System;
using global::System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromRolloverFactory: IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Rollover>
    {
        /// <summary>
        /// Reads only the reader's current row and leaves advancing the reader to the caller.
        /// GetOrdinal throws IndexOutOfRangeException when a named column is missing, so a column
        /// added here must be returned by every procedure that feeds this factory.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.Rollover Construct(IDataReader reader) 
        {
            var item = new BraveNor.LIMS.DAL.BusinessEntities.Rollover();
            
            // Lookup is by column name, so the column order in the result set does not matter.
            var activeIdx = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIdx) && !reader.IsDBNull(activeIdx))
            item.Active = reader.GetBoolean(activeIdx);
            
            // The typed getters do no conversion, so the column types the procedures return must
            // match: int for the IDs and Flags, string for the text fields, datetime for the
            // timestamps.
            var unitIDIdx = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(unitIDIdx) && !reader.IsDBNull(unitIDIdx))
            item.UnitID = reader.GetInt32(unitIDIdx);
            
            var compareIdx = reader.GetOrdinal("Compare");
            if (!reader.IsDBNull(compareIdx) && !reader.IsDBNull(compareIdx))
            item.Compare = reader.GetString(compareIdx);
            
            var pValueIdx = reader.GetOrdinal("PValue");
            if (!reader.IsDBNull(pValueIdx) && !reader.IsDBNull(pValueIdx))
            item.PValue = reader.GetString(pValueIdx);
            
            var operandIdx = reader.GetOrdinal("Operand");
            if (!reader.IsDBNull(operandIdx) && !reader.IsDBNull(operandIdx))
            item.Operand = reader.GetString(operandIdx);
            
            var factorIdx = reader.GetOrdinal("Factor");
            if (!reader.IsDBNull(factorIdx) && !reader.IsDBNull(factorIdx))
            item.Factor = reader.GetString(factorIdx);
            
            var newUnitIDIdx = reader.GetOrdinal("NewUnitID");
            if (!reader.IsDBNull(newUnitIDIdx) && !reader.IsDBNull(newUnitIDIdx))
            item.NewUnitID = reader.GetInt32(newUnitIDIdx);
            
            var createdByIdx = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIdx))
            item.CreatedBy = reader.GetString(createdByIdx);
            
            var createdOnIdx = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIdx) && !reader.IsDBNull(createdOnIdx))
            item.CreatedOn = reader.GetDateTime(createdOnIdx);
            
            var flagsIdx = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIdx) && !reader.IsDBNull(flagsIdx))
            item.Flags = reader.GetInt32(flagsIdx);
            
            var lastUpdatedByIdx = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIdx))
            item.LastUpdatedBy = reader.GetString(lastUpdatedByIdx);
            
            var lastUpdatedOnIdx = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIdx) && !reader.IsDBNull(lastUpdatedOnIdx))
            item.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIdx);
            
            var locationIDIdx = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIdx))
            item.LocationID = reader.GetInt32(locationIDIdx);
            
            var rollerIDIdx = reader.GetOrdinal("RollerID");
            if (!reader.IsDBNull(rollerIDIdx))
            item.RollerID = reader.GetInt32(rollerIDIdx);

            // Equation is read like the other columns: it must be present in the result set, and a
            // NULL leaves the property unset.
            var rollerEquation = reader.GetOrdinal("Equation");
            if (!reader.IsDBNull(rollerEquation))
            item.Equation = reader.GetString(rollerEquation);
            
            // A fresh instance is returned for each row and is never null.
            return item;
        }
    }
}
