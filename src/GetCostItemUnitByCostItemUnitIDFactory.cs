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

    internal sealed class GetCostItemUnitByCostItemUnitIDFactory : IDomainObjectFactory<CostItemUnit>
    {
        /// <summary> 
        /// This function gets a <see cref="CostItemUnit"/> by it's CostItemUnitID from the database
        /// </summary>
        /// <param name="reader"> A <see cref="IDataReader"/> that contains all the records for a specific <see cref="CostItemUnit"/> </param>
        /// <returns> A <see cref="CostItemUnit"/> object that has the corresponding primary key </returns>
        public CostItemUnit Construct(IDataReader reader)
        {
            // Builds one entity from the current row of the lookup by ID. Every named column must
            // be present, or GetOrdinal throws IndexOutOfRangeException.
            CostItemUnit costItemUnit = new CostItemUnit();
            int ordinal;
            ordinal = reader.GetOrdinal("Active");
            // A DBNull column leaves that property at its constructor default.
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
            // The doubled IsDBNull test is equivalent to a single check.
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
