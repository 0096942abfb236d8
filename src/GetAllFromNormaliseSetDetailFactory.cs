/*
 * Builds a NormaliseSetDetail from the current row of a data reader by copying eleven named
 * columns into matching properties. Each column is found by name and copied only when it is not
 * NULL, so a NULL column leaves its property at whatever the new entity starts with.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromNormaliseSetDetailFactory : IDomainObjectFactory<NormaliseSetDetail> {
        /// <summary>
        /// Reads only the row the reader is already on and never calls Read, so the caller
        /// positions the reader before each call.
        /// </summary>
        public BusinessEntities.NormaliseSetDetail Construct(IDataReader reader) {
            BusinessEntities.NormaliseSetDetail normaliseSetDetail = new BusinessEntities.NormaliseSetDetail();

            // RCount is read here but not by the by-ID factory, so a result set fed to this
            // factory must include it; GetOrdinal throws on any missing name even when its value
            // would be NULL.
            int ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal)) {
                normaliseSetDetail.RCount = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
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
                // GetBoolean needs the column to hold a boolean value; a different column type
                // makes the typed getter fail rather than convert.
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

            ordinal = reader.GetOrdinal("NormaliseSetDetailID");
            if (!reader.IsDBNull(ordinal)) {
                normaliseSetDetail.NormaliseSetDetailID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("NormaliseSetID");
            if (!reader.IsDBNull(ordinal)) {
                normaliseSetDetail.NormaliseSetID = reader.GetInt32(ordinal);
            }

            // A new entity is created per call, so the caller owns it and can keep it after the
            // reader moves on.
            return normaliseSetDetail;
        }
    }
}
