/*
 * Converts one row of a search result into a SQCActionRule. Before the eleven entity columns that
 * the other SQCActionRule factories read, it also reads an extra RCount column. Every column is
 * located by name and read only when it is not null, so null columns leave properties at their
 * initial values. The result set must contain every column named here, RCount included, or
 * GetOrdinal throws. The caller must position the reader on a row, because Construct never
 * advances it.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetSQCActionRuleSearchFactory : IDomainObjectFactory<SQCActionRule>
	{
	    #region Private Methods
	    /// <summary>
        /// Constructs a SQCActionRule object from the current record
        /// </summary>
        /// <param name="reader">The SqlDataReader</param>
        /// <returns>Returns a SQCActionRule object</returns>
        public SQCActionRule Construct(IDataReader reader)
        {
            // A new entity is made for each row, so RCount is copied onto every returned object
            // rather than held once.
            SQCActionRule sQCActionRule = new SQCActionRule();
            
                    // RCount is read first and is the one column the other SQCActionRule factories
                    // shown here do not read. Because it is fetched by name, a search procedure
                    // that omits it fails on this line.
                    int rCountOrdinal = reader.GetOrdinal("RCount");
                    if (!reader.IsDBNull(rCountOrdinal))
                    { sQCActionRule.RCount = reader.GetInt32(rCountOrdinal); }
                    
                    // After RCount, the entity columns follow the same look-up, null-check and
                    // read steps as the non-search factories.
                    int sQCActionRuleIDOrdinal = reader.GetOrdinal("SQCActionRuleID");
                    if (!reader.IsDBNull(sQCActionRuleIDOrdinal))
                    { sQCActionRule.SQCActionRuleID = reader.GetInt32(sQCActionRuleIDOrdinal); }
        
                    int stageIDOrdinal = reader.GetOrdinal("StageID");
                    if (!reader.IsDBNull(stageIDOrdinal))
                    { sQCActionRule.StageID = reader.GetInt32(stageIDOrdinal); }
        
                    int nameOrdinal = reader.GetOrdinal("Name");
                    if (!reader.IsDBNull(nameOrdinal))
                    { sQCActionRule.Name = reader.GetString(nameOrdinal); }
        
                    // The typed getter GetInt16 requires a 16-bit DivisionID column. This matches
                    // the Int16 DivisionID criterion that GetSQCActionRuleSearchIdentity carries.
                    int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
                    if (!reader.IsDBNull(divisionIDOrdinal))
                    { sQCActionRule.DivisionID = reader.GetInt16(divisionIDOrdinal); }
        
                    int locationIDOrdinal = reader.GetOrdinal("LocationID");
                    if (!reader.IsDBNull(locationIDOrdinal))
                    { sQCActionRule.LocationID = reader.GetInt32(locationIDOrdinal); }
        
                    int activeOrdinal = reader.GetOrdinal("Active");
                    if (!reader.IsDBNull(activeOrdinal))
                    { sQCActionRule.Active = reader.GetBoolean(activeOrdinal); }
        
                    int flagsOrdinal = reader.GetOrdinal("Flags");
                    if (!reader.IsDBNull(flagsOrdinal))
                    { sQCActionRule.Flags = reader.GetInt32(flagsOrdinal); }
        
                    int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
                    if (!reader.IsDBNull(createdOnOrdinal))
                    { sQCActionRule.CreatedOn = reader.GetDateTime(createdOnOrdinal); }
        
                    int createdByOrdinal = reader.GetOrdinal("CreatedBy");
                    if (!reader.IsDBNull(createdByOrdinal))
                    { sQCActionRule.CreatedBy = reader.GetString(createdByOrdinal); }
        
                    int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
                    if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                    { sQCActionRule.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal); }
        
                    int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
                    if (!reader.IsDBNull(lastUpdatedByOrdinal))
                    { sQCActionRule.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal); }
        
            // The entity is returned even when all of its columns were null.
            return sQCActionRule;
        }
    	#endregion
	}
}
