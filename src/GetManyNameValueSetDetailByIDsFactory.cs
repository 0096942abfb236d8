/*
 * Builds a NameValueSetDetail from the current reader row by copying twelve named columns into
 * same-named properties. Each column is looked up by name and copied only when not NULL, so a NULL
 * leaves the property as the new entity set it.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetManyNameValueSetDetailByIDsFactory : IDomainObjectFactory<NameValueSetDetail> {
        public BusinessEntities.NameValueSetDetail Construct(IDataReader reader) {
            BusinessEntities.NameValueSetDetail nameValueSetDetail = new BusinessEntities.NameValueSetDetail();

            // Lookup by name lets the result set return columns in any order, but each named
            // column must exist or GetOrdinal throws.
            int ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal)) {
                nameValueSetDetail.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal)) {
                nameValueSetDetail.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal)) {
                nameValueSetDetail.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal)) {
                nameValueSetDetail.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("NameValueSetDetailID");
            if (!reader.IsDBNull(ordinal)) {
                nameValueSetDetail.NameValueSetDetailID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("NameValueSetDetailName");
            if (!reader.IsDBNull(ordinal)) {
                nameValueSetDetail.NameValueSetDetailName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("NameValueSetID");
            if (!reader.IsDBNull(ordinal)) {
                nameValueSetDetail.NameValueSetID = reader.GetInt32(ordinal);
            }

            // Both the column and the property are spelled Sequance, so renaming one side alone
            // breaks either this lookup or the assignment.
            ordinal = reader.GetOrdinal("Sequance");
            if (!reader.IsDBNull(ordinal)) {
                nameValueSetDetail.Sequance = reader.GetInt32(ordinal);
            }

            // Value1 to Value4 are all read as strings and checked one by one, so a NULL in one
            // leaves only that property unset.
            ordinal = reader.GetOrdinal("Value1");
            if (!reader.IsDBNull(ordinal)) {
                nameValueSetDetail.Value1 = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Value2");
            if (!reader.IsDBNull(ordinal)) {
                nameValueSetDetail.Value2 = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Value3");
            if (!reader.IsDBNull(ordinal)) {
                nameValueSetDetail.Value3 = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Value4");
            if (!reader.IsDBNull(ordinal)) {
                nameValueSetDetail.Value4 = reader.GetString(ordinal);
            }

            // The reader is not advanced, so each call yields exactly one entity for the row the
            // reader currently points at.
            return nameValueSetDetail;
        }
    }
}
