/*
 * Turns the current row of a data reader into a Mills entity for the all-Mills and Mills search
 * queries in MillsRepository, which pass it to the base repository's Find along with a selection
 * factory. Each column is found by name, and a database null leaves the matching property at
 * whatever the new Mills holds by default. The reader must already be on a row; Construct neither
 * advances nor closes it.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// A factory for constructing Mills objects.
    /// </summary>
    internal class GetAllFromMillsFactory : IDomainObjectFactory<Mills>
    {
        /// <summary>
        /// Constructs a Mills business entity based upon the contents of the current row in the provided IDataReader
        /// </summary>
        /// <param name="reader">An initialized IDataReader, which points to valid data</param>
        /// <returns>A Mills with property values initialized to the contents of the current row in the provided IDataReader</returns>
        public Mills Construct(IDataReader reader)
        {
            Mills newMills = new Mills();
            // One ordinal variable is reused for every column, so each lookup must come right
            // before its null check and read.
            int propertyOrdinal = reader.GetOrdinal("Active");
            // A null Active leaves the property unset instead of reaching GetBoolean, since typed
            // getters such as GetBoolean throw on a null value.
            if (!reader.IsDBNull(propertyOrdinal))
            {
                 if (!reader.IsDBNull(propertyOrdinal))
                {
                 newMills.Active = reader.GetBoolean(propertyOrdinal);
                    }
            }



                // Column names here are PascalCase and must match what the stored procedures
                // return; a missing column makes GetOrdinal throw rather than being skipped.
                propertyOrdinal = reader.GetOrdinal("CreatedBy");
                if (!reader.IsDBNull(propertyOrdinal))
                {
                    newMills.CreatedBy = reader.GetString(propertyOrdinal);
                }



                propertyOrdinal = reader.GetOrdinal("CreatedOn");
                if (!reader.IsDBNull(propertyOrdinal))
                {
                 if (!reader.IsDBNull(propertyOrdinal))
                {
                 newMills.CreatedOn = reader.GetDateTime(propertyOrdinal);
                    }
            }



                // GetInt32 needs an int column; a column of another type makes the read fail
                // rather than convert.
                propertyOrdinal = reader.GetOrdinal("Flags");
                if (!reader.IsDBNull(propertyOrdinal))
                {
                 if (!reader.IsDBNull(propertyOrdinal))
                {
                 newMills.Flags = reader.GetInt32(propertyOrdinal);
                    }
            }



                propertyOrdinal = reader.GetOrdinal("LastUpdatedBy");
                if (!reader.IsDBNull(propertyOrdinal))
                {
                    newMills.LastUpdatedBy = reader.GetString(propertyOrdinal);
                }



                propertyOrdinal = reader.GetOrdinal("LastUpdatedOn");
                if (!reader.IsDBNull(propertyOrdinal))
                {
                 if (!reader.IsDBNull(propertyOrdinal))
                {
                 newMills.LastUpdatedOn = reader.GetDateTime(propertyOrdinal);
                    }
            }



                propertyOrdinal = reader.GetOrdinal("LocationID");
                if (!reader.IsDBNull(propertyOrdinal))
                {
                    newMills.LocationID = reader.GetInt32(propertyOrdinal);
                }



                // MillsID is read like any other column, so a null id leaves the entity with its
                // default id.
                propertyOrdinal = reader.GetOrdinal("MillsID");
                if (!reader.IsDBNull(propertyOrdinal))
                {
                    newMills.MillsID = reader.GetInt32(propertyOrdinal);
                }



                propertyOrdinal = reader.GetOrdinal("MillsName");
                if (!reader.IsDBNull(propertyOrdinal))
                {
                    newMills.MillsName = reader.GetString(propertyOrdinal);
                }



                propertyOrdinal = reader.GetOrdinal("PrepCode");
                if (!reader.IsDBNull(propertyOrdinal))
                {
                    newMills.PrepCode = reader.GetString(propertyOrdinal);
                }



                propertyOrdinal = reader.GetOrdinal("PrepUnit");
                if (!reader.IsDBNull(propertyOrdinal))
                {
                    newMills.PrepUnit = reader.GetString(propertyOrdinal);
                }

            // Every property whose column was null keeps the value the Mills constructor gave it.
            return newMills;
        }
    }
}
