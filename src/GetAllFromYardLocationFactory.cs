using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

using System.Runtime.Versioning;



namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds one YardLocation from a row of the GetAllFromYardLocation result. The reader must
    /// already be positioned on a row.
    /// </summary>
    internal class GetAllFromYardLocationFactory : IDomainObjectFactory<YardLocation>
    {
        public YardLocation Construct(IDataReader reader)
        {
            // Assume that the data reader is positioned on the record to be read.
            // Normally we would test reader.Read() for a return value of True, but
            // since we are dependent upon a stored procedure for our Select, we
            // do not need to perform this check here. Normally this check should be
            // performed to make sure that the caller properly positioned the reader
            // before calling Construct.

            YardLocation yardLocation = new YardLocation();

            // GetBoolean requires the column to be a bit. Any other type throws an
            // InvalidCastException.
            int ActiveIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ActiveIndex))
               yardLocation.Active = reader.GetBoolean(ActiveIndex);

            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByIndex))
               yardLocation.CreatedBy = reader.GetString(CreatedByIndex);

            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnIndex))
               yardLocation.CreatedOn = reader.GetDateTime(CreatedOnIndex);

            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByIndex))
               yardLocation.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);

            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnIndex))
               yardLocation.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);

            // Columns are looked up by name, so the order of these reads need not match the result
            // set.
            int LocationIDIndex = reader.GetOrdinal("LocationID");
            // NULL columns are skipped, so the properties keep the defaults set by the
            // YardLocation constructor.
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
