namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using global::BraveNor.LIMS.DAL.BusinessEntities;
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;


    /// <summary>
    /// Factory that constructs instances of SQCAction from a data reader.
    /// </summary>
    /// <remarks>
    /// This class was auto-generated on 9/12/2011 10:48:17 AM by abstract factory generation tool.
    /// </remarks>
    internal class GetSQCActionSearchFactory : IDomainObjectFactory<SQCAction>
    {
        #region IDomainObjectFactory<SQCAction> Members
        /// <summary>
        /// Constructs an instance of SQCAction from the current row in the given data reader.
        /// </summary>
        /// <param name="reader">The datareader to use to construct the object instance.</param>
        /// <returns>A fully constructed object with all values from the current row populated.</returns>
        public SQCAction Construct(IDataReader reader)
        {
            // Search rows carry RCount in addition to the entity columns; GetOrdinal throws if the
            // procedure leaves it out.
            SQCAction aSQCAction = new SQCAction();

            // RCount is read first, but because lookup is by name the column order is irrelevant.
            int ordinalRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinalRCount))
            {
                // Each row gets its own copy of RCount; the value is whatever the procedure
                // returns for that row.
                aSQCAction.RCount = reader.GetInt32(ordinalRCount); 
            }
            int ordinalSQCActionID = reader.GetOrdinal("SQCActionID");
            if (!reader.IsDBNull(ordinalSQCActionID))
            {
                aSQCAction.SQCActionID = reader.GetInt32(ordinalSQCActionID); 
            }
			int ordinalName = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(ordinalName))
            {
                aSQCAction.Name = reader.GetString(ordinalName); 
            }
			int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID))
            {
                aSQCAction.LocationID = reader.GetInt32(ordinalLocationID); 
            }
			int ordinalDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinalDivisionID))
            {
                // Requires a smallint DivisionID column, as in the other SQCAction readers.
                aSQCAction.DivisionID = reader.GetInt16(ordinalDivisionID); 
            }
			int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                aSQCAction.Flags = reader.GetInt32(ordinalFlags); 
            }
			int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                aSQCAction.CreatedOn = reader.GetDateTime(ordinalCreatedOn); 
            }
			int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                aSQCAction.CreatedBy = reader.GetString(ordinalCreatedBy); 
            }
			int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                aSQCAction.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn); 
            }
			int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                aSQCAction.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy); 
            }
			

            // Null columns leave their properties at defaults instead of failing.
            return aSQCAction;
        }
        #endregion
    }
}
