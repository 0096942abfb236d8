using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Maps one row of GetAllFromAnalysisType to an AnalysisType. GetOrdinal throws if a column is
    /// missing, so all eight columns must be returned. A NULL column leaves that property at its
    /// default.
    /// </summary>
    internal class GetAllFromAnalysisTypeFactory : IDomainObjectFactory<AnalysisType>
    {
        #region IDomainObjectFactory<AnalysisType> Members

        public AnalysisType Construct(IDataReader reader)
        {

            AnalysisType analysisType = new AnalysisType();
            // Columns are found by name, so the column order returned by the procedure does not
            // matter.
            int ordinal0 = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal0))
            {
                if (!reader.IsDBNull(ordinal0))
                    analysisType.Active = reader.GetBoolean(ordinal0);
            }
            int ordinal1 = reader.GetOrdinal("AnalysisTypeID");
            if (!reader.IsDBNull(ordinal1))
            {
                analysisType.AnalysisTypeID = reader.GetInt32(ordinal1);
            }
            int ordinal2 = reader.GetOrdinal("AnalysisTypeName");
            if (!reader.IsDBNull(ordinal2))
            {
                analysisType.AnalysisTypeName = reader.GetString(ordinal2);
            }
            int ordinal3 = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal3))
            {
                analysisType.CreatedBy = reader.GetString(ordinal3);
            }
            int ordinal4 = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal4))
            {
                if (!reader.IsDBNull(ordinal4))
                    analysisType.CreatedOn = reader.GetDateTime(ordinal4);
            }
            int ordinal5 = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal5))
            {
                analysisType.LastUpdatedBy = reader.GetString(ordinal5);
            }
            int ordinal6 = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal6))
            {
                if (!reader.IsDBNull(ordinal6))
                    analysisType.LastUpdatedOn = reader.GetDateTime(ordinal6);
            }
            int ordinal7 = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal7))
            {
                if (!reader.IsDBNull(ordinal7))
                    analysisType.LocationID = reader.GetInt32(ordinal7);
            }

            return analysisType;
        }

        #endregion
    }
}
