/*
 * Builds one AnalysisType from the current row of a data reader.
 * AnalysisTypeRepository.GetAllFromAnalysisType passes it to Find, which returns a list of these
 * objects. Each of the eight columns is looked up by name, so its position in the result set does
 * not matter, but each must be present. A DBNull column leaves that property as the new
 * AnalysisType object had it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromAnalysisTypeFactory : IDomainObjectFactory<AnalysisType>
    {
        #region IDomainObjectFactory<AnalysisType> Members

        public AnalysisType Construct(IDataReader reader)
        {

            // A fresh object per call means that a null column cannot carry over a value from an
            // earlier row.
            AnalysisType analysisType = new AnalysisType();
            // GetOrdinal throws if the result set has no column with this name.
            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
            {
                if (!reader.IsDBNull(activeOrdinal))
                    analysisType.Active = reader.GetBoolean(activeOrdinal);
            }
            int analysisTypeIDOrdinal = reader.GetOrdinal("AnalysisTypeID");
            if (!reader.IsDBNull(analysisTypeIDOrdinal))
            {
                // The typed getters throw InvalidCastException when the column's type differs, for
                // example GetInt32 on a non-integer column.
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
            // CreatedOn and LastUpdatedOn are read with GetDateTime, so these columns must come
            // back as date/time values.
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
            // LocationID is read last here; other AnalysisType readers read it in a different
            // order, which works because every lookup is by name.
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
