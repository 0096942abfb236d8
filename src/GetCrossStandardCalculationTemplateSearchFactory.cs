/*
 * Builds one CrossStandardCalculationTemplate from the current row of a search result, which
 * carries an RCount column besides the twelve template columns. RCount is read first into the
 * entity like any other field, so every row of the result has to include it. As elsewhere, each
 * column is found by name and skipped when NULL, and the reader must already be on a row.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    // This class is the constructor for list of CrossStandardCalculationTemplate objects. 
    // It takes data from the reader object, encapsulate the complexity of constructing CrossStandardCalculationTemplate objects from SQL within BLL

    internal class GetCrossStandardCalculationTemplateSearchFactory : IDomainObjectFactory<CrossStandardCalculationTemplate>
    {
        /// <summary>
        /// Called once per row. The RCount value is stored on each entity built rather than
        /// collected separately.
        /// </summary>
        public CrossStandardCalculationTemplate Construct(IDataReader reader)
        {
            CrossStandardCalculationTemplate crossStandardCalculationTemplate = new CrossStandardCalculationTemplate();

            // If the procedure's result lacks RCount, GetOrdinal throws for every row, so this
            // factory cannot read results shaped like the get-all or by-id ones.
            int RCountOrdinal = reader.GetOrdinal("RCount");
            if(!reader.IsDBNull(RCountOrdinal))
            {
                // RCount is read as a 32-bit value, and a NULL leaves the entity's RCount at its
                // starting value.
                crossStandardCalculationTemplate.RCount = reader.GetInt32(RCountOrdinal);
            }

            int CrossStandardCalculationTemplateIDOrdinal = reader.GetOrdinal("CrossStandardCalculationTemplateID");
            if(!reader.IsDBNull(CrossStandardCalculationTemplateIDOrdinal))
            {
                // From here on the columns and getters are the same as in the get-all and by-id
                // factories. A column change to the template needs making in each of them.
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
                // A NULL Active leaves the starting value, so a search row does not claim false
                // when the column is empty.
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
                // Dates are copied unchanged.
                crossStandardCalculationTemplate.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal);
            }

            // No filtering happens here, and an entity is returned for every row the reader
            // supplies.
            return crossStandardCalculationTemplate;
        }

    }
}
