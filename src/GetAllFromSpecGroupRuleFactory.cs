/*
 * Maps the row a data reader is on into a new SpecGroupRule for the result of the
 * GetAllFromSpecGroupRule query. It looks up each of nine columns by name. A database null leaves
 * that property as the freshly constructed object had it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromSpecGroupRuleFactory : IDomainObjectFactory<SpecGroupRule>
    {
        /// <summary>
        /// Reads only the row the reader is positioned on, so the caller advances the reader and
        /// calls this once per row. GetOrdinal throws IndexOutOfRangeException if a named column is
        /// absent from the result set, and that happens before any object is returned.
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
            // DisplayOrder is read with GetInt16, so the column must come back as a 16-bit
            // integer. Each typed getter expects the column's type to match it.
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
