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
    internal sealed class GetSQCActionBySQCActionIDFactory : IDomainObjectFactory<SQCAction>
    {
        #region IDomainObjectFactory<SQCAction> Members
        /// <summary>
        /// Constructs an instance of SQCAction from the current row in the given data reader.
        /// </summary>
        /// <param name="reader">The datareader to use to construct the object instance.</param>
        /// <returns>A fully constructed object with all values from the current row populated.</returns>
        public SQCAction Construct(IDataReader reader)
        {
            // Builds one SQCAction from the current row; the reader has to be positioned on a row
            // already.
            SQCAction aSQCAction = new SQCAction();

            int ordinalSQCActionID = reader.GetOrdinal("SQCActionID");
            // A null identifier column leaves SQCActionID at its default.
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
                // DivisionID is read as a 16-bit integer, so the column must be a smallint.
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
                // A null CreatedOn column leaves the property unset rather than throwing.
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
			
            // Every mapped column is optional, so a row of nulls still gives back an object with
            // default values.
            return aSQCAction;
        }
        #endregion
    }
}
