/*
 * Fills a new SpecGroupRule from the row returned by the lookup by SpecGroupRuleID. Columns are
 * resolved by name rather than by position. The procedure's column order can therefore change
 * freely, but all nine names must be present.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSpecGroupRuleBySpecGroupRuleIDFactory : IDomainObjectFactory<SpecGroupRule>
    {
        /// <summary>
        /// Works on the current row only. Each column is copied only when it is not DBNull, so a
        /// row with some null columns yields an object with just the remaining properties set.
        /// </summary>
        public SpecGroupRule Construct( IDataReader reader)
        {
            SpecGroupRule domainObject = new SpecGroupRule();

            int specGroupRuleIDCol=reader.GetOrdinal("SpecGroupRuleID");
            if ( !reader.IsDBNull( specGroupRuleIDCol ) )
            domainObject.SpecGroupRuleID= reader.GetInt32( specGroupRuleIDCol );

            int specIDCol=reader.GetOrdinal("SpecID");
            if ( !reader.IsDBNull( specIDCol ) )
            domainObject.SpecID= reader.GetInt32( specIDCol );

            int nameCol=reader.GetOrdinal("Name");
            if ( !reader.IsDBNull( nameCol ) )
            domainObject.Name= reader.GetString( nameCol );

            int displayOrderCol=reader.GetOrdinal("DisplayOrder");
            // DisplayOrder uses GetInt16 while the IDs and Flags use GetInt32, so each column's
            // SQL type must match the getter used for it.
            if ( !reader.IsDBNull( displayOrderCol ) )
            domainObject.DisplayOrder= reader.GetInt16( displayOrderCol );

            int flagsCol=reader.GetOrdinal("Flags");
            if ( !reader.IsDBNull( flagsCol ) )
            domainObject.Flags= reader.GetInt32( flagsCol );

            int createdByCol=reader.GetOrdinal("CreatedBy");
            if ( !reader.IsDBNull( createdByCol ) )
            domainObject.CreatedBy= reader.GetString( createdByCol );

            int createdOnCol=reader.GetOrdinal("CreatedOn");
            if ( !reader.IsDBNull( createdOnCol ) )
            domainObject.CreatedOn= reader.GetDateTime( createdOnCol );

            int lastUpdatedByCol=reader.GetOrdinal("LastUpdatedBy");
            if ( !reader.IsDBNull( lastUpdatedByCol ) )
            domainObject.LastUpdatedBy= reader.GetString( lastUpdatedByCol );

            int lastUpdatedOnCol=reader.GetOrdinal("LastUpdatedOn");
            if ( !reader.IsDBNull( lastUpdatedOnCol ) )
            domainObject.LastUpdatedOn= reader.GetDateTime( lastUpdatedOnCol );

            return domainObject;
        }
    }
}
