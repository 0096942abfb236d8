namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;

    using BraveNor.LIMS.DAL.BusinessEntities;

    // THIS TEXT SHOULD REMAIN AT THE TOP OF THE FILE
    // -- REGION Code Generation: User Added Usings with Begin/End Region Tags -- DO NOT MODIFY
    #region Code Generation: User Added Usings with Begin/End Region Tags

    // -- ENDREGION
    #endregion

    // THIS TEXT SHOULD REMAIN AT THE TOP OF THE REGION
    // -- REGION Code Generation: Code Change Log -- DO NOT MODIFY
    #region Code Generation: Code Change Log

    // -- ENDREGION
    #endregion

    internal class GetAllFromCostItemUnitFactory : IDomainObjectFactory<CostItemUnit>
    {
        /// <summary> 
        /// This function builds a <see cref="CostItemUnit"/> object from the current record of the reader
        /// </summary>
        /// <param name="reader"> A <see cref="IDataReader"/> positioned on a <see cref="CostItemUnit"/> record </param>
        /// <returns> A <see cref="CostItemUnit"/> object </returns>
        public CostItemUnit Construct(IDataReader reader)
        {
            // Builds one entity from the current row. Every column looked up must exist in the
            // result set, or GetOrdinal throws IndexOutOfRangeException.
            CostItemUnit costItemUnit = new CostItemUnit();
            int ordinal;
            ordinal = reader.GetOrdinal("Active");
            // A DBNull column leaves the property at its default value from the constructor.
            if (!reader.IsDBNull(ordinal))
            {
                costItemUnit.Active = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("CostItemUnitID");
            if (!reader.IsDBNull(ordinal))
            {
                costItemUnit.CostItemUnitID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                costItemUnit.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            // The repeated IsDBNull call tests the same thing twice and acts as a single check.
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                costItemUnit.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                costItemUnit.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                costItemUnit.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                costItemUnit.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("UnitAbbreviation");
            if (!reader.IsDBNull(ordinal))
            {
                costItemUnit.UnitAbbreviation = reader.GetString(ordinal);
            }
            // Columns are read by name, so their order in the result set does not matter.
            ordinal = reader.GetOrdinal("UnitName");
            if (!reader.IsDBNull(ordinal))
            {
                costItemUnit.UnitName = reader.GetString(ordinal);
            }

            return costItemUnit;
        }

        // -- REGION Code Generation: Custom Region -- DO NOT MODIFY
        #region Code Generation: Custom Region
        // -- ENDREGION
        #endregion
    }
}
