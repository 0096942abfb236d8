/*
 * Builds one SQCActionRule from the row the data reader is currently on, copying eleven named
 * columns into the matching properties. For each column it looks up the ordinal by name, checks
 * for a database null, and only then calls the typed getter. A null column therefore leaves that
 * property as the new object set it. The reader is never advanced here, so the caller must
 * position it on a row before each call.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromSQCActionRuleFactory : IDomainObjectFactory<SQCActionRule>
	{		
	    #region Private Methods
	    /// <summary>
        /// Constructs a SQCActionRule object from the current record
        /// </summary>
        /// <param name="reader">The SqlDataReader</param>
        /// <returns>Returns a SQCActionRule object</returns>
        public SQCActionRule Construct(IDataReader reader)
        {
            // A new object is created on every call, so each row gets its own instance and nothing
            // carries over from one call to the next.
            SQCActionRule sQCActionRule = new SQCActionRule();
        
                    // GetOrdinal looks up the column by name, so the column order in the result
                    // set does not matter. A column missing from the result throws rather than
                    // being skipped.
                    int sQCActionRuleIDOrdinal = reader.GetOrdinal("SQCActionRuleID");
                    if (!reader.IsDBNull(sQCActionRuleIDOrdinal))
                    { sQCActionRule.SQCActionRuleID = reader.GetInt32(sQCActionRuleIDOrdinal); }
        
                    int stageIDOrdinal = reader.GetOrdinal("StageID");
                    if (!reader.IsDBNull(stageIDOrdinal))
                    { sQCActionRule.StageID = reader.GetInt32(stageIDOrdinal); }
        
                    int nameOrdinal = reader.GetOrdinal("Name");
                    if (!reader.IsDBNull(nameOrdinal))
                    { sQCActionRule.Name = reader.GetString(nameOrdinal); }
        
                    // DivisionID is read with GetInt16, so the column must come back as a 16-bit
                    // integer. A wider column type makes the typed getter fail rather than narrow
                    // the value.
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
        
            // The object is returned even if every column was null, in which case all of its
            // properties keep their initial values.
            return sQCActionRule;
        }
    	#endregion
	}
}
