using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

using System.Runtime.Versioning;



namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds one YardLocation from a row of the GetYardLocationByLocationID result. The reader
    /// must be positioned on a row first.
    /// </summary>
    internal sealed class GetYardLocationByLocationIDFactory : IDomainObjectFactory<YardLocation>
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

            // A NULL Active column leaves the constructor's default in place instead of false
            // being read.
            int ActiveIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ActiveIndex))
               yardLocation.Active = reader.GetBoolean(ActiveIndex);

            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByIndex))
               yardLocation.CreatedBy = reader.GetString(CreatedByIndex);

            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnIndex))
               yardLocation.CreatedOn = reader.GetDateTime(CreatedOnIndex);

            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnIndex))
               yardLocation.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);

            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByIndex))
               yardLocation.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);

            // LocationID is the lookup key for this procedure, but it is still checked for NULL
            // like every other column.
            int LocationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(LocationIDIndex))
               yardLocation.LocationID = reader.GetInt32(LocationIDIndex);

            int YardLocationIDIndex = reader.GetOrdinal("YardLocationID");
            if (!reader.IsDBNull(YardLocationIDIndex))
               yardLocation.YardLocationID = reader.GetInt32(YardLocationIDIndex);

            int YardLocationNameIndex = reader.GetOrdinal("YardLocationName");
            if (!reader.IsDBNull(YardLocationNameIndex))
               yardLocation.YardLocationName = reader.GetString(YardLocationNameIndex);

            return yardLocation;
        }
    }
}
