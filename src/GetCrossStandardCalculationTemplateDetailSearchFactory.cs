/*
 * Builds a CrossStandardCalculationTemplateDetail from the current row of the search procedure's
 * result. It reads an RCount column plus the same twelve entity columns as the GetAll and by-key
 * factories. Each column is located by name and checked for DBNull before its typed getter runs.
 * The reader is not advanced here, so the caller decides which row is read.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Search - BO: CrossStandardCalculationTemplateDetail
    /// <summary>
    /// Implements Factory for the Search query of CrossStandardCalculationTemplateDetails
    /// </summary>
    internal class GetCrossStandardCalculationTemplateDetailSearchFactory : IDomainObjectFactory<CrossStandardCalculationTemplateDetail>
    {
        /// <summary>
        /// Create a CrossStandardCalculationTemplateDetail instance from a given DataReader.
        /// </summary>
        /// <param name="reader">A DataReader for an CrossStandardCalculationTemplateDetail.</param>
        /// <returns>A new CrossStandardCalculationTemplateDetail instance.</returns>
        public CrossStandardCalculationTemplateDetail Construct(IDataReader reader)
        {
            // A new entity is created for every row, so search results never share an instance.
            CrossStandardCalculationTemplateDetail crossStandardCalculationTemplateDetail = new CrossStandardCalculationTemplateDetail();

            // RCount is read before the entity columns and must be present in every search row,
            // because GetOrdinal throws if it is missing. GetInt32 requires it to be a 32-bit
            // integer column.
            int rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
                crossStandardCalculationTemplateDetail.RCount = reader.GetInt32(rCountOrdinal);
             
            // The key uses GetInt64, so the procedure must return it as a 64-bit integer.
            int crossStandardCalculationTemplateDetailIDOrdinal = reader.GetOrdinal("CrossStandardCalculationTemplateDetailID");
            if (!reader.IsDBNull(crossStandardCalculationTemplateDetailIDOrdinal))
                crossStandardCalculationTemplateDetail.CrossStandardCalculationTemplateDetailID = reader.GetInt64(crossStandardCalculationTemplateDetailIDOrdinal);
            
            int crossStandardCalculationTemplateIDOrdinal = reader.GetOrdinal("CrossStandardCalculationTemplateID");
            if (!reader.IsDBNull(crossStandardCalculationTemplateIDOrdinal))
                crossStandardCalculationTemplateDetail.CrossStandardCalculationTemplateID = reader.GetInt64(crossStandardCalculationTemplateIDOrdinal);
            
            int dependentSchemeElementIDOrdinal = reader.GetOrdinal("DependentSchemeElementID");
            if (!reader.IsDBNull(dependentSchemeElementIDOrdinal))
                crossStandardCalculationTemplateDetail.DependentSchemeElementID = reader.GetInt32(dependentSchemeElementIDOrdinal);
            
            // A DBNull symbol leaves the property at its default rather than setting an empty
            // string.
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
            
            // The location column is read as a 32-bit integer, like the scheme and flags columns
            // above.
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
                crossStandardCalculationTemplateDetail.LocationID = reader.GetInt32(locationIDOrdinal);
             
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                crossStandardCalculationTemplateDetail.CreatedBy = reader.GetString(createdByOrdinal);
             
            // Both audit dates are read with GetDateTime under the same null guard.
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                crossStandardCalculationTemplateDetail.CreatedOn = reader.GetDateTime(createdOnOrdinal);
             
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
                crossStandardCalculationTemplateDetail.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
             
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                crossStandardCalculationTemplateDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

            // Properties whose columns were DBNull keep the defaults from the entity's
            // constructor.
            return crossStandardCalculationTemplateDetail;
        }
    }
    #endregion
}
