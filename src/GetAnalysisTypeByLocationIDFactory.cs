/*
 * Builds one AnalysisType from the current reader row for the lookup by location.
 * AnalysisTypeRepository.GetAnalysisTypeByLocationID passes it to Find, which collects one object
 * per row into a list. All eight columns are read by name. A DBNull column leaves its property as
 * the fresh object had it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAnalysisTypeByLocationIDFactory : IDomainObjectFactory<AnalysisType>
    {
        #region IDomainObjectFactory<AnalysisType> Members

        public AnalysisType Construct(IDataReader reader)
        {
            // A new object per row, so rows in the returned list share no state.
            AnalysisType analysisType = new AnalysisType();
            // GetOrdinal throws when the column is absent, so the procedure's result must include
            // all eight names used here.
            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
            {
                if (!reader.IsDBNull(activeOrdinal))
                    analysisType.Active = reader.GetBoolean(activeOrdinal);
            }
            int analysisTypeIDOrdinal = reader.GetOrdinal("AnalysisTypeID");
            if (!reader.IsDBNull(analysisTypeIDOrdinal))
            {
                // GetInt32 and GetString throw InvalidCastException if the column holds a
                // different type.
                analysisType.AnalysisTypeID = reader.GetInt32(analysisTypeIDOrdinal);
            }
            int analysisTypeNameOrdinal = reader.GetOrdinal("AnalysisTypeName");
            if (!reader.IsDBNull(analysisTypeNameOrdinal))
            {
                analysisType.AnalysisTypeName = reader.GetString(analysisTypeNameOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                analysisType.CreatedBy = reader.GetString(createdByOrdinal);
            }
            // Date columns go through GetDateTime; a DBNull date leaves the property unset.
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
            // LocationID comes last here, unlike the lookup by ID; the order is irrelevant because
            // columns are found by name.
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                if (!reader.IsDBNull(locationIDOrdinal))
                    analysisType.LocationID = reader.GetInt32(locationIDOrdinal);
            }

            return analysisType;
        }

        #endregion
    }
}
