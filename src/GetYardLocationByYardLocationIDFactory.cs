using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

using System.Runtime.Versioning;



namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds one YardLocation from a row of the GetYardLocationByYardLocationID result. The reader
    /// must already be on a row.
    /// </summary>
    internal class GetYardLocationByYardLocationIDFactory : IDomainObjectFactory<YardLocation>
    {
        /// <summary>
        /// Construct an instance of YardLocation
        /// </summary>
         public YardLocation Construct(IDataReader reader)
        {
            // Assume that the data reader is positioned on the record to be read.
            // Normally we would test reader.Read() for a return value of True, but
            // since we are dependent upon a stored procedure for our Select, we
            // do not need to perform this check here. Normally this check should be
            // performed to make sure that the caller properly positioned the reader
            // before calling Construct.

            YardLocation yardLocation = new YardLocation();

            // Reads are done by column name, so the order differs from the other YardLocation
            // factories with no effect.
            int ActiveIndex = reader.GetOrdinal("Active");
            // A NULL column is skipped, so the property keeps the YardLocation constructor's
            // default.
            if (!reader.IsDBNull(ActiveIndex))
               yardLocation.Active = reader.GetBoolean(ActiveIndex);

            int YardLocationIDIndex = reader.GetOrdinal("YardLocationID");
            if (!reader.IsDBNull(YardLocationIDIndex))
               yardLocation.YardLocationID = reader.GetInt32(YardLocationIDIndex);

            int LocationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(LocationIDIndex))
               yardLocation.LocationID = reader.GetInt32(LocationIDIndex);

            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnIndex))
               yardLocation.CreatedOn = reader.GetDateTime(CreatedOnIndex);

            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByIndex))
               yardLocation.CreatedBy = reader.GetString(CreatedByIndex);

            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnIndex))
               yardLocation.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);

            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByIndex))
               yardLocation.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);

            int YardLocationNameIndex = reader.GetOrdinal("YardLocationName");
            if (!reader.IsDBNull(YardLocationNameIndex))
               yardLocation.YardLocationName = reader.GetString(YardLocationNameIndex);

            return yardLocation;
        }
    }
}
