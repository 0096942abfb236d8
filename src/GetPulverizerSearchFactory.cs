/*
 * Maps one row of the pulverizer search results onto a new Pulverizer, reading the reader's
 * current row without advancing it. The nine columns are found by name. Each is tested for
 * database null and, if it has a value, assigned through the typed getter that matches its
 * property.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetPulverizerSearchFactory : IDomainObjectFactory<Pulverizer>
    {

        /// <summary>
        /// Null columns are skipped, leaving the property at the value the new object was
        /// constructed with. The result set must contain every one of these nine names, because
        /// GetOrdinal throws for a missing column. Each column must also hold the type its getter
        /// expects, or GetString, GetInt32, GetBoolean or GetDateTime throws.
        /// </summary>
        public Pulverizer Construct( IDataReader reader)
        {
            Pulverizer pulverizer = new Pulverizer();
            int activeOrdinal = reader.GetOrdinal("Active");
            if(!reader.IsDBNull( activeOrdinal ) )
            { 
              pulverizer.Active = reader.GetBoolean(activeOrdinal);
            }
            int pulverizerIDOrdinal = reader.GetOrdinal("PulverizerID");
            if(!reader.IsDBNull( pulverizerIDOrdinal ) )
            { 
              pulverizer.PulverizerID = reader.GetInt32(pulverizerIDOrdinal);
            }
            int pulverizerNameOrdinal = reader.GetOrdinal("PulverizerName");
            if(!reader.IsDBNull( pulverizerNameOrdinal ) )
            { 
              pulverizer.PulverizerName = reader.GetString(pulverizerNameOrdinal);
            }
            int pulverizerDescriptionOrdinal = reader.GetOrdinal("PulverizerDescription");
            if(!reader.IsDBNull( pulverizerDescriptionOrdinal ) )
            { 
              pulverizer.PulverizerDescription = reader.GetString(pulverizerDescriptionOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull( createdByOrdinal ) )
            { 
              pulverizer.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull( createdOnOrdinal ) )
            { 
              pulverizer.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull( lastUpdatedByOrdinal ) )
            { 
              pulverizer.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull( lastUpdatedOnOrdinal ) )
            { 
              pulverizer.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull( locationIDOrdinal ) )
            { 
              pulverizer.LocationID = reader.GetInt32(locationIDOrdinal);
            }

            return pulverizer;
        }

    }
}
