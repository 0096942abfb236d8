using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Maps one search result row. Columns are found by name, so the order of the AnalysisTypeName
    /// and AnalysisTypeID columns does not matter.
    /// </summary>
    internal class GetAnalysisTypeSearchFactory : IDomainObjectFactory<AnalysisType>
    {
        #region IDomainObjectFactory<AnalysisType> Members

        public AnalysisType Construct(IDataReader reader)
        {
            AnalysisType analysistype = new AnalysisType();
            int ordinal0 = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal0))
            {
                if (!reader.IsDBNull(ordinal0))
                   analysistype.Active = reader.GetBoolean(ordinal0);
            }
            int ordinal1 = reader.GetOrdinal("AnalysisTypeName");
            if (!reader.IsDBNull(ordinal1))
            {
                analysistype.AnalysisTypeName = reader.GetString(ordinal1);
            }
            int ordinal2 = reader.GetOrdinal("AnalysisTypeID");
            if (!reader.IsDBNull(ordinal2))
            {
                analysistype.AnalysisTypeID = reader.GetInt32(ordinal2);
            }
            int ordinal3 = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal3))
            {
                analysistype.CreatedBy = reader.GetString(ordinal3);
            }
            int ordinal4 = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal4))
            {
                if (!reader.IsDBNull(ordinal4))
                    analysistype.CreatedOn = reader.GetDateTime(ordinal4);
            }
            int ordinal5 = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal5))
            {
                analysistype.LastUpdatedBy = reader.GetString(ordinal5);
            }
            int ordinal6 = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal6))
            {
                if (!reader.IsDBNull(ordinal6))
                    analysistype.LastUpdatedOn = reader.GetDateTime(ordinal6);
            }
            int ordinal7 = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal7))
            {
                if (!reader.IsDBNull(ordinal7))
                    analysistype.LocationID = reader.GetInt32(ordinal7);
            }

            return analysistype;
        }

        #endregion
    }
}
