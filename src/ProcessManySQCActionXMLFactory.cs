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
    internal class ProcessManySQCActionXMLFactory : IDomainObjectFactory<SQCAction>
    {
        #region IDomainObjectFactory<SQCAction> Members
        /// <summary>
        /// Constructs an instance of SQCAction from the current row in the given data reader.
        /// </summary>
        /// <param name="reader">The datareader to use to construct the object instance.</param>
        /// <returns>A fully constructed object with all values from the current row populated.</returns>
        public SQCAction Construct(IDataReader reader)
        {
            // The batch result adds an ActionRequired column on top of the standard SQCAction
            // columns.
            SQCAction aSQCAction = new SQCAction();

            // Lookups are by name, so a missing column causes GetOrdinal to throw.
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
                // DivisionID must be a smallint in the result for GetInt16 to succeed.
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
			// ActionRequired must be present in this procedure's result, even if its value is
			// null.
			int ordinalActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinalActionRequired))
            {
                // It is read as a string, so the column must be character data.
                aSQCAction.ActionRequired = reader.GetString(ordinalActionRequired); 
            }
            // Null columns leave their properties at defaults.
            return aSQCAction;
        }
        #endregion
    }
}
