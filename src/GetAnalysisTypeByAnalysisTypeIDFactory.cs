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
            AnalysisType analysisType = new AnalysisType();
            // All eight columns named here must exist in the result, or GetOrdinal throws.
            int ordinal6 = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal6))
            {
                analysisType.Active = reader.GetBoolean(ordinal6);
            }
            int ordinal7 = reader.GetOrdinal("AnalysisTypeID");
            if (!reader.IsDBNull(ordinal7))
            {
                analysisType.AnalysisTypeID = reader.GetInt32(ordinal7);
            }
            int ordinal0 = reader.GetOrdinal("AnalysisTypeName");
            if (!reader.IsDBNull(ordinal0))
            {
                analysisType.AnalysisTypeName = reader.GetString(ordinal0);
            }
            int ordinal1 = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal1))
            {
                if (!reader.IsDBNull(ordinal1))
                    analysisType.LocationID = reader.GetInt32(ordinal1);
            }
            int ordinal2 = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal2))
            {
                analysisType.CreatedBy = reader.GetString(ordinal2);
            }
            int ordinal3 = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal3))
            {
                if (!reader.IsDBNull(ordinal3))
                    analysisType.CreatedOn = reader.GetDateTime(ordinal3);
            }
            int ordinal4 = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal4))
            {
                analysisType.LastUpdatedBy = reader.GetString(ordinal4);
            }
            int ordinal5 = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal5))
            {
                if (!reader.IsDBNull(ordinal5))
                    analysisType.LastUpdatedOn = reader.GetDateTime(ordinal5);
            }

            return analysisType;
        }

        #endregion
    }
}
