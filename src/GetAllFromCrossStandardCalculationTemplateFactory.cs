/*
 * Builds one CrossStandardCalculationTemplate from the current row of a data reader. Each column
 * is found by name, checked for NULL and read with a typed getter. A NULL column is skipped, so
 * that property keeps whatever a new entity holds. The reader has to be on a row already, and
 * advancing it is left to the caller.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    // This class is the constructor for list of CrossStandardCalculationTemplate objects. 
    // It takes data from the reader object, encapsulate the complexity of constructing CrossStandardCalculationTemplate objects from SQL within BLL

    internal class GetAllFromCrossStandardCalculationTemplateFactory : IDomainObjectFactory<CrossStandardCalculationTemplate>
    {
        /// <summary>
        /// Reads exactly one row and does not move the reader, so it must be called once per row
        /// after the reader has been advanced.
        /// </summary>
        public CrossStandardCalculationTemplate Construct(IDataReader reader)
        {
            CrossStandardCalculationTemplate crossStandardCalculationTemplate = new CrossStandardCalculationTemplate();



            // Looking columns up by name rather than position lets the procedure order its columns
            // freely. A missing column, though, makes GetOrdinal throw instead of leaving the
            // property unset.
            int CrossStandardCalculationTemplateIDOrdinal = reader.GetOrdinal("CrossStandardCalculationTemplateID");
            if(!reader.IsDBNull(CrossStandardCalculationTemplateIDOrdinal))
            {
                // Each getter has to match its column's type. The three 64-bit ids here use
                // GetInt64, while DependentSchemeID, Flags and LocationID use GetInt32.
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
                // A NULL Active column is skipped, so the entity keeps whatever value a new entity
                // starts with.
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
                // Date columns are copied as the reader returns them, with no conversion applied
                // here.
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

            // Columns not listed above are ignored, so extra columns in the result do no harm.
            return crossStandardCalculationTemplate;
        }

    }
}
