/*
 * Converts the current row of a data reader into a NameValueSetDetail. It reads the same twelve
 * columns, in the same way, as GetAllFromNameValueSetDetailFactory, so a column added to or
 * renamed in one result set needs the same change in both factories. Each column is located by
 * name and copied only when it is not DBNull. The reader must already be on a row, and it is
 * neither advanced nor closed here.
 */
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetNameValueSetDetailByNameValueSetDetailIDFactory : IDomainObjectFactory<NameValueSetDetail>
    {

        /// <summary>
        /// Nothing is cached between calls, so each returned object shares no state with objects
        /// built from earlier rows.
        /// </summary>
        public NameValueSetDetail Construct(IDataReader reader)
        {
            NameValueSetDetail nameValueSetDetail = new NameValueSetDetail();           
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            // The null check has to come before each typed getter, because GetString, GetDateTime
            // and GetInt32 are not meant to be called on a DBNull value and throw instead of
            // returning a default.
            if (!reader.IsDBNull(createdByOrdinal))
            {
                nameValueSetDetail.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                nameValueSetDetail.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                nameValueSetDetail.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                nameValueSetDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            int nameValueSetDetailIDOrdinal = reader.GetOrdinal("NameValueSetDetailID");
            if (!reader.IsDBNull(nameValueSetDetailIDOrdinal))
            {
                nameValueSetDetail.NameValueSetDetailID = reader.GetInt32(nameValueSetDetailIDOrdinal);
            }
            int nameValueSetDetailNameOrdinal = reader.GetOrdinal("NameValueSetDetailName");
            if (!reader.IsDBNull(nameValueSetDetailNameOrdinal))
            {
                nameValueSetDetail.NameValueSetDetailName = reader.GetString(nameValueSetDetailNameOrdinal);
            }
            int nameValueSetIDOrdinal = reader.GetOrdinal("NameValueSetID");
            if (!reader.IsDBNull(nameValueSetIDOrdinal))
            {
                nameValueSetDetail.NameValueSetID = reader.GetInt32(nameValueSetIDOrdinal);
            }
            int sequanceOrdinal = reader.GetOrdinal("Sequance");
            if (!reader.IsDBNull(sequanceOrdinal))
            {
                // Sequance is copied exactly as stored, with no ordering or range check applied
                // here.
                nameValueSetDetail.Sequance = reader.GetInt32(sequanceOrdinal);
            }
            int value1Ordinal = reader.GetOrdinal("Value1");
            if (!reader.IsDBNull(value1Ordinal))
            {
                nameValueSetDetail.Value1 = reader.GetString(value1Ordinal);
            }
            int value2Ordinal = reader.GetOrdinal("Value2");
            if (!reader.IsDBNull(value2Ordinal))
            {
                nameValueSetDetail.Value2 = reader.GetString(value2Ordinal);
            }
            int value3Ordinal = reader.GetOrdinal("Value3");
            if (!reader.IsDBNull(value3Ordinal))
            {
                nameValueSetDetail.Value3 = reader.GetString(value3Ordinal);
            }
            int value4Ordinal = reader.GetOrdinal("Value4");
            if (!reader.IsDBNull(value4Ordinal))
            {
                nameValueSetDetail.Value4 = reader.GetString(value4Ordinal);
            }

            return nameValueSetDetail;
        }


    }
}
