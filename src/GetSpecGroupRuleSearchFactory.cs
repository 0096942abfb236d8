/*
 * Maps one row of the GetSpecGroupRuleSearch result into a SpecGroupRule. It reads the nine
 * columns the other SpecGroupRule row factories read, and it also requires an RCount column, which
 * it stores in the entity's RCount property. It therefore fits only result sets that include
 * RCount.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSpecGroupRuleSearchFactory : IDomainObjectFactory<SpecGroupRule>
    {
        /// <summary>
        /// Each column is located with GetOrdinal and copied only when it is not DBNull. A missing
        /// column name throws IndexOutOfRangeException, and a null value leaves the property in its
        /// initial state.
        /// </summary>
        public SpecGroupRule Construct( IDataReader reader)
        {
            SpecGroupRule domainObject = new SpecGroupRule();

            int rCountCol=reader.GetOrdinal("RCount");
            if ( !reader.IsDBNull( rCountCol ) )
            domainObject.RCount= reader.GetInt32( rCountCol );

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
            // DisplayOrder is a 16-bit read, the same width as the Int16 displayOrder filter that
            // the search identity carries.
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
