/*
 * Builds one AnalysisType from the current reader row for the lookup by ID.
 * AnalysisTypeRepository.GetAnalysisTypeByAnalysisTypeID hands it to FindOne. Columns are found by
 * name, so reading LocationID before the audit columns does not depend on the result set's column
 * order. Each property is set only when its column is not DBNull; otherwise it keeps the value the
 * new object started with.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Reads the eight AnalysisType columns, as the other AnalysisType readers do.
    /// </summary>
    internal sealed class GetAnalysisTypeByAnalysisTypeIDFactory : IDomainObjectFactory<AnalysisType>
    {
        #region IDomainObjectFactory<AnalysisType> Members

        public AnalysisType Construct(IDataReader reader)
        {
            // A new object per call, so nothing from a previous row survives into this one.
            AnalysisType analysisType = new AnalysisType();
            // All eight columns named here must exist in the result, or GetOrdinal throws.
            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
            {
                // GetBoolean throws InvalidCastException if the Active column is not a boolean
                // (bit) column.
                analysisType.Active = reader.GetBoolean(activeOrdinal);
            }
            int analysisTypeIDOrdinal = reader.GetOrdinal("AnalysisTypeID");
            if (!reader.IsDBNull(analysisTypeIDOrdinal))
            {
                analysisType.AnalysisTypeID = reader.GetInt32(analysisTypeIDOrdinal);
            }
            int analysisTypeNameOrdinal = reader.GetOrdinal("AnalysisTypeName");
            if (!reader.IsDBNull(analysisTypeNameOrdinal))
            {
                analysisType.AnalysisTypeName = reader.GetString(analysisTypeNameOrdinal);
            }
            // LocationID is read with GetInt32, so a non-integer location column throws here.
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                if (!reader.IsDBNull(locationIDOrdinal))
                    analysisType.LocationID = reader.GetInt32(locationIDOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                analysisType.CreatedBy = reader.GetString(createdByOrdinal);
            }
            // Both date columns use GetDateTime and are skipped when DBNull, leaving CreatedOn and
            // LastUpdatedOn unset.
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                if (!reader.IsDBNull(createdOnOrdinal))
                    analysisType.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                analysisType.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                    analysisType.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            return analysisType;
        }

        #endregion
    }
}
