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
    internal  class GetAllFromSQCActionFactory : IDomainObjectFactory<SQCAction>
    {
        #region IDomainObjectFactory<SQCAction> Members
        /// <summary>
        /// Constructs an instance of SQCAction from the current row in the given data reader.
        /// </summary>
        /// <param name="reader">The datareader to use to construct the object instance.</param>
        /// <returns>A fully constructed object with all values from the current row populated.</returns>
        public SQCAction Construct(IDataReader reader)
        {
            // Columns are looked up by name, so their order in the result set does not matter, but
            // each named column must be present or GetOrdinal throws.
            SQCAction aSQCAction = new SQCAction();

            int ordinalSQCActionID = reader.GetOrdinal("SQCActionID");
            // A null column leaves the property at its default on the new object rather than
            // failing.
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
                // GetInt16 requires the column to be a smallint; a wider type throws
                // InvalidCastException.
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
                // The casts match what the reader already returns, so they change nothing at
                // runtime.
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
			
            // Only the columns listed are read; extra columns in the result are ignored.
            return aSQCAction;
        }
        #endregion
    }
}
