/*
 * Builds a NormaliseSetDetail from the current reader row, copying ten named columns into matching
 * properties and skipping NULLs. It reads the same columns as GetAllFromNormaliseSetDetailFactory
 * except RCount, so a result set without RCount works here.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetNormaliseSetDetailByNormaliseSetDetailIDFactory : IDomainObjectFactory<NormaliseSetDetail> {
        public BusinessEntities.NormaliseSetDetail Construct(IDataReader reader) {
            BusinessEntities.NormaliseSetDetail normaliseSetDetail = new BusinessEntities.NormaliseSetDetail();

            // Each GetOrdinal call throws if its column is missing, so the result set must carry
            // all ten names.
            int ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal)) {
                normaliseSetDetail.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal)) {
                normaliseSetDetail.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordinal)) {
                normaliseSetDetail.ElementSymbol = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Equation");
            if (!reader.IsDBNull(ordinal)) {
                normaliseSetDetail.Equation = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal)) {
                normaliseSetDetail.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("Include");
            if (!reader.IsDBNull(ordinal)) {
                normaliseSetDetail.Include = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal)) {
                normaliseSetDetail.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal)) {
                normaliseSetDetail.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            // A NULL ID is skipped rather than raising an error, leaving NormaliseSetDetailID at
            // its initial value.
            ordinal = reader.GetOrdinal("NormaliseSetDetailID");
            if (!reader.IsDBNull(ordinal)) {
                normaliseSetDetail.NormaliseSetDetailID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("NormaliseSetID");
            if (!reader.IsDBNull(ordinal)) {
                normaliseSetDetail.NormaliseSetID = reader.GetInt32(ordinal);
            }

            // One fresh entity per call; the reader position is left unchanged.
            return normaliseSetDetail;
        }
    }
}
