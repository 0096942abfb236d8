/*
 * Turns the current row of a data reader into a new CrossStandardCalculationTemplateDetail for the
 * repository's GetAll query. Each of the twelve columns is located by name, checked for DBNull and
 * then read with the getter for its type. A DBNull column leaves its property at the entity's
 * default. The reader is never advanced here, so the caller must position it on a row before each
 * call.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetAll - BO: CrossStandardCalculationTemplateDetail
    /// <summary>
    /// Implements Factory for the GetAll query of CrossStandardCalculationTemplateDetails
    /// </summary>
    internal class GetAllFromCrossStandardCalculationTemplateDetailFactory : IDomainObjectFactory<CrossStandardCalculationTemplateDetail>
    {
        /// <summary>
        /// Create a CrossStandardCalculationTemplateDetail instance from a given DataReader.
        /// </summary>
        /// <param name="reader">A DataReader for an CrossStandardCalculationTemplateDetail.</param>
        /// <returns>A new CrossStandardCalculationTemplateDetail instance.</returns>
        public CrossStandardCalculationTemplateDetail Construct(IDataReader reader)
        {
            // A fresh instance is created per call, so rows never share an entity.
            CrossStandardCalculationTemplateDetail crossStandardCalculationTemplateDetail = new CrossStandardCalculationTemplateDetail();

            // GetOrdinal looks the column up by name. Column order in the result set does not
            // matter, but a missing column raises an exception.
            int crossStandardCalculationTemplateDetailIDOrdinal = reader.GetOrdinal("CrossStandardCalculationTemplateDetailID");
            // The IsDBNull check guards the typed getter, which would throw on a database null.
            if (!reader.IsDBNull(crossStandardCalculationTemplateDetailIDOrdinal))
                crossStandardCalculationTemplateDetail.CrossStandardCalculationTemplateDetailID = reader.GetInt64(crossStandardCalculationTemplateDetailIDOrdinal);

            int crossStandardCalculationTemplateIDOrdinal = reader.GetOrdinal("CrossStandardCalculationTemplateID");
            if (!reader.IsDBNull(crossStandardCalculationTemplateIDOrdinal))
                crossStandardCalculationTemplateDetail.CrossStandardCalculationTemplateID = reader.GetInt64(crossStandardCalculationTemplateIDOrdinal);

            // GetInt32 expects a 32-bit integer column, whereas the two keys above use GetInt64. A
            // column of a different type makes the getter throw.
            int dependentSchemeElementIDOrdinal = reader.GetOrdinal("DependentSchemeElementID");
            if (!reader.IsDBNull(dependentSchemeElementIDOrdinal))
                crossStandardCalculationTemplateDetail.DependentSchemeElementID = reader.GetInt32(dependentSchemeElementIDOrdinal);

            // Text columns are read with GetString under the same null guard.
            int dependentElementSymbolOrdinal = reader.GetOrdinal("DependentElementSymbol");
            if (!reader.IsDBNull(dependentElementSymbolOrdinal))
                crossStandardCalculationTemplateDetail.DependentElementSymbol = reader.GetString(dependentElementSymbolOrdinal);

            int schemeIDOrdinal = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(schemeIDOrdinal))
                crossStandardCalculationTemplateDetail.SchemeID = reader.GetInt32(schemeIDOrdinal);

            int equationOrdinal = reader.GetOrdinal("Equation");
            if (!reader.IsDBNull(equationOrdinal))
                crossStandardCalculationTemplateDetail.Equation = reader.GetString(equationOrdinal);

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                crossStandardCalculationTemplateDetail.Flags = reader.GetInt32(flagsOrdinal);

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
                crossStandardCalculationTemplateDetail.LocationID = reader.GetInt32(locationIDOrdinal);

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                crossStandardCalculationTemplateDetail.CreatedBy = reader.GetString(createdByOrdinal);

            // Date columns are read with GetDateTime and no time-zone conversion is applied.
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                crossStandardCalculationTemplateDetail.CreatedOn = reader.GetDateTime(createdOnOrdinal);

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
                crossStandardCalculationTemplateDetail.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                crossStandardCalculationTemplateDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

            // Properties whose columns were DBNull keep whatever value the entity's constructor
            // gave them.
            return crossStandardCalculationTemplateDetail;
        }
    }
    #endregion
}
