/*
 * Builds one CrossStandardCalculationTemplate from the row the reader is currently on, reading the
 * same twelve columns as the get-all construction. Every column follows the same three steps:
 * ordinal by name, NULL test, typed read. A NULL leaves the property at the new entity's value.
 * Nothing here checks that a row exists, so positioning the reader and handling an empty result
 * belong to the caller.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    // This class is the constructor for list of CrossStandardCalculationTemplate objects. 
    // It takes data from the reader object, encapsulate the complexity of constructing CrossStandardCalculationTemplate objects from SQL within BLL

    internal sealed class GetCrossStandardCalculationTemplateByCrossStandardCalculationTemplateIDFactory : IDomainObjectFactory<CrossStandardCalculationTemplate>
    {
        /// <summary>
        /// Call this with the reader already on a row, because reading with no current row fails.
        /// </summary>
        public CrossStandardCalculationTemplate Construct(IDataReader reader)
        {
            CrossStandardCalculationTemplate crossStandardCalculationTemplate = new CrossStandardCalculationTemplate();
            // A renamed or missing column makes GetOrdinal throw, so the column names here must
            // match the procedure's select list exactly.
            int CrossStandardCalculationTemplateIDOrdinal = reader.GetOrdinal("CrossStandardCalculationTemplateID");
            if(!reader.IsDBNull(CrossStandardCalculationTemplateIDOrdinal))
            {
                // The id is read as a 64-bit value, matching the long the selection factory sends
                // as the search key.
                crossStandardCalculationTemplate.CrossStandardCalculationTemplateID = reader.GetInt64(CrossStandardCalculationTemplateIDOrdinal);
            }

            int TemplateNameOrdinal = reader.GetOrdinal("TemplateName");
            if(!reader.IsDBNull(TemplateNameOrdinal))
            {
                crossStandardCalculationTemplate.TemplateName = reader.GetString(TemplateNameOrdinal);
            }

            int DependentSchemeIDOrdinal = reader.GetOrdinal("DependentSchemeID");
            if(!reader.IsDBNull(DependentSchemeIDOrdinal))
            {
                // DependentSchemeID, Flags and LocationID are read as 32-bit values, the other ids
                // as 64-bit. Each getter has to agree with its column's type.
                crossStandardCalculationTemplate.DependentSchemeID = reader.GetInt32(DependentSchemeIDOrdinal);
            }

            int JobIDOrdinal = reader.GetOrdinal("JobID");
            if(!reader.IsDBNull(JobIDOrdinal))
            {
                crossStandardCalculationTemplate.JobID = reader.GetInt64(JobIDOrdinal);
            }

            int SourceCrossStandardCalculationTemplateIDOrdinal = reader.GetOrdinal("SourceCrossStandardCalculationTemplateID");
            if(!reader.IsDBNull(SourceCrossStandardCalculationTemplateIDOrdinal))
            {
                crossStandardCalculationTemplate.SourceCrossStandardCalculationTemplateID = reader.GetInt64(SourceCrossStandardCalculationTemplateIDOrdinal);
            }

            int ActiveOrdinal = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(ActiveOrdinal))
            {
                // A NULL Active value is not turned into false here, and the entity keeps its
                // starting value.
                crossStandardCalculationTemplate.Active = reader.GetBoolean(ActiveOrdinal);
            }

            int FlagsOrdinal = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(FlagsOrdinal))
            {
                crossStandardCalculationTemplate.Flags = reader.GetInt32(FlagsOrdinal);
            }

            int LocationIDOrdinal = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(LocationIDOrdinal))
            {
                crossStandardCalculationTemplate.LocationID = reader.GetInt32(LocationIDOrdinal);
            }

            int CreatedByOrdinal = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(CreatedByOrdinal))
            {
                crossStandardCalculationTemplate.CreatedBy = reader.GetString(CreatedByOrdinal);
            }

            int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(CreatedOnOrdinal))
            {
                // The audit dates are copied without any conversion.
                crossStandardCalculationTemplate.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);
            }

            int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(LastUpdatedByOrdinal))
            {
                crossStandardCalculationTemplate.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal);
            }

            int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(LastUpdatedOnOrdinal))
            {
                crossStandardCalculationTemplate.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal);
            }

            // The entity is returned even if every column was NULL, so an all-NULL row yields an
            // entity with only starting values.
            return crossStandardCalculationTemplate;
        }

    }
}
