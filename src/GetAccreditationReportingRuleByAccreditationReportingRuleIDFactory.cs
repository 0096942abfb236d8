using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Provides the ability to handle GetAccreditationReportingRuleByAccreditationReportingRuleID according to the type of DAO factory is beeing used.
	/// </summary>
    /// <remarks>  
	/// Repository Pattern: Domain Object Factory. Used to encapsulate building business entities from query results
	/// depending on the DAO factory being used. 
	/// DO NOT MODIFY - CHANGES TO THIS REFERENCE IMPLEMENTATION MAYBE OVERRIDDEN BY A CODE GENERATION PROCESS.
	///</remarks>
    internal sealed class GetAccreditationReportingRuleByAccreditationReportingRuleIDFactory : IDomainObjectFactory<AccreditationReportingRule>
    {
        #region -- Public Methods --
        /// <summary>
        /// Create a AccreditationReportingRule object from the current database type using the IDataReader.
        /// If a field not found in query, property will be left with default value.
        /// </summary>
        public AccreditationReportingRule Construct(IDataReader reader)
        {
            // NULL columns leave properties at their defaults; the nullable fields stay null.
            AccreditationReportingRule accreditationReportingRule = new AccreditationReportingRule();
            {
                // A missing column makes GetOrdinal throw, so the procedure's result set must have
                // every column read here.
                int ordinal = reader.GetOrdinal("AccreditationReportingRuleID");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationReportingRule.AccreditationReportingRuleID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("RuleName");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationReportingRule.RuleName = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("AccreditationBodyID");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationReportingRule.AccreditationBodyID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("MinReportThreshold");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationReportingRule.MinReportThreshold = reader.GetDecimal(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("DivisionID");
                if (!reader.IsDBNull(ordinal))
                {
                    // GetInt16 requires a smallint column; an int column would throw.
                    accreditationReportingRule.DivisionID = reader.GetInt16(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("LocationID");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationReportingRule.LocationID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("Active");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationReportingRule.Active = reader.GetBoolean(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("Flags");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationReportingRule.Flags = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("CreatedOn");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationReportingRule.CreatedOn = reader.GetDateTime(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("CreatedBy");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationReportingRule.CreatedBy = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("LastUpdatedOn");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationReportingRule.LastUpdatedOn = reader.GetDateTime(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("LastUpdatedBy");
                if (!reader.IsDBNull(ordinal))
                {
                    accreditationReportingRule.LastUpdatedBy = reader.GetString(ordinal);
                }
            }

            return accreditationReportingRule;
        }
        #endregion
    }
}
