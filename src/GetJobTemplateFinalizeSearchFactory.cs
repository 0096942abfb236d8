/*
 * Builds a JobTemplateFinalize from one row of the GetJobTemplateFinalizeSearch result. It reads
 * an RCount column first, then the same eleven entity columns as the other finalize row factories,
 * each looked up by name and copied only when not NULL. Because every lookup goes through
 * GetOrdinal, the search result must carry RCount as well as all eleven columns, or construction
 * throws.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetJobTemplateFinalizeSearchFactory class

    /// <summary>
    /// Defines the <see cref="GetJobTemplateFinalizeSearchFactory"/> type.
    /// </summary>
    internal class GetJobTemplateFinalizeSearchFactory : IDomainObjectFactory<JobTemplateFinalize>
    {
        #region Construct method

        public JobTemplateFinalize Construct( IDataReader reader )
        {
           // One new object per row, filled only from that row's columns.
           JobTemplateFinalize jobTemplateFinalize = new JobTemplateFinalize();
           		
			// RCount is read only by this search factory; the get-all and by-ID factories never
			// look it up, so their procedures need not return it.
			int columnOrdinal = reader.GetOrdinal( "RCount" );
			if ( !reader.IsDBNull( columnOrdinal ) )
			{ 
				jobTemplateFinalize.RCount = reader.GetInt32( columnOrdinal );
			}
			
			// From here on, the column reads match the other finalize row factories; a column
			// added to the entity has to be added to each of them separately.
			columnOrdinal = reader.GetOrdinal( "CreatedBy" );
			if ( !reader.IsDBNull( columnOrdinal ) )
			{ 
				jobTemplateFinalize.CreatedBy = reader.GetString( columnOrdinal );
			}
			
			columnOrdinal = reader.GetOrdinal( "CreatedOn" );
			if ( !reader.IsDBNull( columnOrdinal ) )
			{ 
				jobTemplateFinalize.CreatedOn = reader.GetDateTime( columnOrdinal );
			}
			
			columnOrdinal = reader.GetOrdinal( "ElementSymbol" );
			if ( !reader.IsDBNull( columnOrdinal ) )
			{ 
				jobTemplateFinalize.ElementSymbol = reader.GetString( columnOrdinal );
			}
			
			columnOrdinal = reader.GetOrdinal( "Entry" );
			if ( !reader.IsDBNull( columnOrdinal ) )
			{ 
				jobTemplateFinalize.Entry = reader.GetString( columnOrdinal );
			}
			
			columnOrdinal = reader.GetOrdinal( "Flags" );
			if ( !reader.IsDBNull( columnOrdinal ) )
			{ 
				jobTemplateFinalize.Flags = reader.GetInt32( columnOrdinal );
			}
			
			columnOrdinal = reader.GetOrdinal( "JobTemplateFinalizeID" );
			if ( !reader.IsDBNull( columnOrdinal ) )
			{ 
				jobTemplateFinalize.JobTemplateFinalizeID = reader.GetInt32( columnOrdinal );
			}
			
			columnOrdinal = reader.GetOrdinal( "JobTemplateID" );
			if ( !reader.IsDBNull( columnOrdinal ) )
			{ 
				jobTemplateFinalize.JobTemplateID = reader.GetInt32( columnOrdinal );
			}
			
			columnOrdinal = reader.GetOrdinal( "LastUpdatedBy" );
			if ( !reader.IsDBNull( columnOrdinal ) )
			{ 
				jobTemplateFinalize.LastUpdatedBy = reader.GetString( columnOrdinal );
			}
			
			columnOrdinal = reader.GetOrdinal( "LastUpdatedOn" );
			if ( !reader.IsDBNull( columnOrdinal ) )
			{ 
				jobTemplateFinalize.LastUpdatedOn = reader.GetDateTime( columnOrdinal );
			}
			
			columnOrdinal = reader.GetOrdinal( "LocationID" );
			if ( !reader.IsDBNull( columnOrdinal ) )
			{ 
				jobTemplateFinalize.LocationID = reader.GetInt32( columnOrdinal );
			}
			
			columnOrdinal = reader.GetOrdinal( "SampleNumber" );
			if ( !reader.IsDBNull( columnOrdinal ) )
			{ 
				jobTemplateFinalize.SampleNumber = reader.GetString( columnOrdinal );
			}
			
            // The object is returned with RCount set alongside the entity fields, so every search
            // row carries that value.
            return jobTemplateFinalize;
		}
        #endregion
    }
    #endregion
}
