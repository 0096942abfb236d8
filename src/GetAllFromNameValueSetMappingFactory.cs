namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Create a factory to create instance of GetAllFromNameValueSetMapping
    /// from Database values.
    /// </summary>
    internal class GetAllFromNameValueSetMappingFactory : IDomainObjectFactory<NameValueSetMapping>
    {
        /// <summary>
        /// Create an new NameValueSetMapping object that maps
        /// to a row, pointed to by the DataReadeer param,
        /// from the database table NameValueSetMapping.
        /// </summary>
        /// <param name="reader">Pointer to a row of data
        /// from the underlying database table.</param>
        /// <returns>NewNameValueSetMapping built based on reader instance.</returns>
        public NameValueSetMapping Construct(IDataReader reader)
        {
            // The columns are looked up by name through GetOrdinal, so the procedure's column
            // order does not matter, but a missing column throws IndexOutOfRangeException.
            int fieldValue = 0;
            NameValueSetMapping nameValueSetMapping = new NameValueSetMapping();

            fieldValue = reader.GetOrdinal("BelongsTo");

            // A NULL column leaves the property at its default value instead of failing the Get
            // call.
            if (!reader.IsDBNull(fieldValue))
            {
                nameValueSetMapping.BelongsTo = reader.GetString(fieldValue);
            }

            fieldValue = reader.GetOrdinal("NameValueSetID");

            if (!reader.IsDBNull(fieldValue))
            {
                nameValueSetMapping.NameValueSetID = reader.GetInt32(fieldValue);
            }

            fieldValue = reader.GetOrdinal("NameValueSetMappingID");

            if (!reader.IsDBNull(fieldValue))
            {
                nameValueSetMapping.NameValueSetMappingID = reader.GetInt32(fieldValue);
            }

            fieldValue = reader.GetOrdinal("RecordID");

            if (!reader.IsDBNull(fieldValue))
            {
                nameValueSetMapping.RecordID = reader.GetInt32(fieldValue);
            }

            return nameValueSetMapping;
        }
    }
}
