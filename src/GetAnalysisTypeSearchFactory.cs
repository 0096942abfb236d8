/*
 * Builds one AnalysisType from the current reader row for the search.
 * AnalysisTypeRepository.GetAnalysisTypeSearch passes it to Find, which returns the list. All
 * eight columns are looked up by name and must be present. A column that is DBNull leaves its
 * property as the new object had it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAnalysisTypeSearchFactory : IDomainObjectFactory<AnalysisType>
    {
        #region IDomainObjectFactory<AnalysisType> Members

        public AnalysisType Construct(IDataReader reader)
        {
            // One new object per row, so a null column never keeps a value from the previous row.
            AnalysisType analysistype = new AnalysisType();
            // GetOrdinal throws if the search result has no column of this name.
            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
            {
                if (!reader.IsDBNull(activeOrdinal))
                   analysistype.Active = reader.GetBoolean(activeOrdinal);
            }
            // AnalysisTypeName is read before AnalysisTypeID here; order is free because each
            // column is found by name.
            int analysisTypeNameOrdinal = reader.GetOrdinal("AnalysisTypeName");
            if (!reader.IsDBNull(analysisTypeNameOrdinal))
            {
                analysistype.AnalysisTypeName = reader.GetString(analysisTypeNameOrdinal);
            }
            int analysisTypeIDOrdinal = reader.GetOrdinal("AnalysisTypeID");
            if (!reader.IsDBNull(analysisTypeIDOrdinal))
            {
                // GetInt32 throws InvalidCastException if AnalysisTypeID is not an integer column.
                analysistype.AnalysisTypeID = reader.GetInt32(analysisTypeIDOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                analysistype.CreatedBy = reader.GetString(createdByOrdinal);
            }
            // Date columns use GetDateTime, so CreatedOn and LastUpdatedOn must come back as
            // date/time values.
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                if (!reader.IsDBNull(createdOnOrdinal))
                    analysistype.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                analysistype.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                    analysistype.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            // LocationID is set only when the column is not DBNull.
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                if (!reader.IsDBNull(locationIDOrdinal))
                    analysistype.LocationID = reader.GetInt32(locationIDOrdinal);
            }

            return analysistype;
        }

        #endregion
    }
}
