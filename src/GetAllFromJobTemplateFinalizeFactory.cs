/*
 * Builds one JobTemplateFinalize from the current row of a data reader, for the result of the
 * unfiltered get-all query. Each of the eleven columns is looked up by name with GetOrdinal, so
 * column order in the result set does not matter, but a missing column makes GetOrdinal throw. A
 * NULL column is skipped, leaving the matching property at whatever the new object holds by
 * default.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetAllFromJobTemplateFinalizeFactory class

    /// <summary>
    /// Defines the <see cref="GetAllFromJobTemplateFinalizeFactory"/> type.
    /// </summary>
    internal class GetAllFromJobTemplateFinalizeFactory : IDomainObjectFactory<JobTemplateFinalize>
    {
        #region Construct method

        public JobTemplateFinalize Construct( IDataReader reader )
        {
           // A fresh object is created on every call, so each row yields its own instance and no
           // state is shared between rows.
           JobTemplateFinalize jobTemplateFinalize = new JobTemplateFinalize();
            
			// columnOrdinal is reused for every column; each lookup overwrites it before it is
			// read.
			int columnOrdinal = reader.GetOrdinal( "CreatedBy" );
			// The IsDBNull check has to come before the typed getter, because GetString,
			// GetDateTime and GetInt32 throw on a NULL value.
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
				// GetInt32 needs the column to hold a 32-bit integer; a column of another type
				// throws InvalidCastException rather than being converted.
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
			
            // The reader is neither advanced nor closed here; moving to the next row is left to
            // the caller.
            return jobTemplateFinalize;
		}
        #endregion
    }
    #endregion
}
