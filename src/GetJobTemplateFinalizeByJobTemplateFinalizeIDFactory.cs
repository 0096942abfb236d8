/*
 * Turns the current row of the GetJobTemplateFinalizeByJobTemplateFinalizeID result into a
 * JobTemplateFinalize. It reads the same eleven columns by name as the get-all row factory and
 * copies each only when it is not NULL, so a NULL leaves that property at the new object's
 * default. Every column must be present in the result set, because GetOrdinal throws for an
 * unknown name.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetJobTemplateFinalizeByJobTemplateFinalizeIDFactory class

    /// <summary>
    /// Defines the <see cref="GetJobTemplateFinalizeByJobTemplateFinalizeIDFactory"/> type.
    /// </summary>
    internal sealed class GetJobTemplateFinalizeByJobTemplateFinalizeIDFactory : IDomainObjectFactory<JobTemplateFinalize>
    {
        #region Construct method

        public JobTemplateFinalize Construct( IDataReader reader )
        {
           // A new instance per row; nothing is carried over from an earlier call.
           JobTemplateFinalize jobTemplateFinalize = new JobTemplateFinalize();
            
			int columnOrdinal = reader.GetOrdinal( "CreatedBy" );
			// The NULL test guards each typed getter, which would otherwise throw on a NULL value.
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
				// The key column is read like any other, so if it comes back NULL the returned
				// object keeps its default ID.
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
			
            // The reader is not moved to another row here; the caller controls how many rows are
            // read.
            return jobTemplateFinalize;
		}
        #endregion
    }
    #endregion
}
