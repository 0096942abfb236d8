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

    internal class GetCostItemUnitSearchFactory : IDomainObjectFactory<CostItemUnit>
    {
        /// <summary>
        /// Holds no state, so a fresh instance per search is enough.
        /// </summary>
        public GetCostItemUnitSearchFactory()
        {
        }

        #region IDomainObjectFactory<CostItemUnit> Members

        /// <summary> 
        /// This function builds a <see cref="CostItemUnit"/> from a record returned by the search
        /// </summary>
        /// <param name="reader"> A <see cref="IDataReader"/> that contains a specific <see cref="CostItemUnit"/> </param>
        /// <returns> A <see cref="CostItemUnit"/> object </returns>
        public CostItemUnit Construct(IDataReader reader)
        {
            // Maps one row of the search results. The columns are read in a different order from
            // the other factories, which is harmless because they are looked up by name. Each
            // column must still exist in the result set.
            CostItemUnit costItemUnit = new CostItemUnit();
            int ordinal;
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                costItemUnit.Active = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("CostItemUnitID");
            if (!reader.IsDBNull(ordinal))
            {
                costItemUnit.CostItemUnitID = reader.GetInt32(ordinal);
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
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                costItemUnit.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            // Unlike the other factories, this uses a single IsDBNull test for the date columns,
            // with the same effect.
            if (!reader.IsDBNull(ordinal))
            {
                costItemUnit.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                costItemUnit.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                costItemUnit.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            // A missing UnitName column would make GetOrdinal throw even if the search returned
            // rows.
            ordinal = reader.GetOrdinal("UnitName");
            if (!reader.IsDBNull(ordinal))
            {
                costItemUnit.UnitName = reader.GetString(ordinal);
            }

            return costItemUnit;
        }

        #endregion

        // -- REGION Code Generation: Custom Region -- DO NOT MODIFY
        #region Code Generation: Custom Region
        // -- ENDREGION
        #endregion
    }
}
