/*
 * Turns the reader's current row into a SpecGroupRule for the many-by-IDs query. It reads the same
 * nine columns by name as the other SpecGroupRule row factories. Null columns are skipped, so
 * their properties keep whatever the new object started with.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetManySpecGroupRuleByIDsFactory : IDomainObjectFactory<SpecGroupRule>
    {
        /// <summary>
        /// Whoever iterates the reader calls this once per row. If any of the nine names is missing
        /// from the result set, GetOrdinal throws IndexOutOfRangeException and no object is
        /// returned.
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
            // GetInt16 requires DisplayOrder to arrive as a 16-bit integer column.
            // SpecGroupRuleID, SpecID and Flags are read as 32-bit values.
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
