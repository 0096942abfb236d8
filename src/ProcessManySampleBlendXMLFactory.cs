/*
 * Builds a SampleBlend from the reader's current row, copying twenty-three columns by name and
 * leaving a property untouched whenever its column is a database NULL.
 * SampleBlendRepository.ProcessManySampleBlendXML passes this factory to Find together with
 * ProcessManySampleBlendXMLSelectionFactory. That factory runs the ProcessManySampleBlendXML
 * stored procedure with the caller's XML string as its one input parameter, so the columns named
 * here are the ones that procedure's result must supply. Construct never advances the reader;
 * placing it on each row is left to the caller.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory for constructing <see cref="SampleBlend"/> instances.
    /// </summary>
    internal class ProcessManySampleBlendXMLFactory : IDomainObjectFactory<SampleBlend>
    {
        #region IDomainObjectFactory<SampleBlend> implementation

        /// <summary>
        /// Constructs a <see cref="SampleBlend"/> instance.
        /// </summary>
        /// <param name="reader">The <see cref="System.Data.IDataReader"/> instance to be used as a source in constructing
        /// the domain object.</param>
        /// <returns>The constructed <see cref="SampleBlend"/> instance.</returns>
        public SampleBlend Construct(IDataReader reader)
        {
            // Using a new instance per row keeps a value from one row from carrying into the next
            // when a column is NULL.
            SampleBlend sampleBlend = new SampleBlend();

            #region mapping

            // Each GetOrdinal call needs its column to be present, so a result missing any of
            // these names makes Construct fail rather than skip the field. That failure is not a
            // SqlException, so the repository's catch blocks, which catch only SqlException, do
            // not translate it.
            int sampleBlendIDOrdinal = reader.GetOrdinal("SampleBlendID");

            if (!reader.IsDBNull(sampleBlendIDOrdinal))
            {
                sampleBlend.SampleBlendID = reader.GetInt64(sampleBlendIDOrdinal);
            }

            int sampleIDOrdinal = reader.GetOrdinal("SampleID");

            if (!reader.IsDBNull(sampleIDOrdinal))
            {
                sampleBlend.SampleID = reader.GetInt64(sampleIDOrdinal);
            }

            int componentOrdinal = reader.GetOrdinal("Component");

            if (!reader.IsDBNull(componentOrdinal))
            {
                sampleBlend.Component = reader.GetString(componentOrdinal);
            }

            int quantityOrdinal = reader.GetOrdinal("Quantity");

            if (!reader.IsDBNull(quantityOrdinal))
            {
                // Quantity is read as text with GetString, not as a number. The insert and update
                // factories also bind it as DbType.String, so the text passes both ways unchanged.
                sampleBlend.Quantity = reader.GetString(quantityOrdinal);
            }

            int unitIDOrdinal = reader.GetOrdinal("UnitID");

            if (!reader.IsDBNull(unitIDOrdinal))
            {
                sampleBlend.UnitID = reader.GetInt32(unitIDOrdinal);
            }

            int dateSampledOrdinal = reader.GetOrdinal("DateSampled");

            if (!reader.IsDBNull(dateSampledOrdinal))
            {
                sampleBlend.DateSampled = reader.GetDateTime(dateSampledOrdinal);
            }

            int extraInfoOrdinal = reader.GetOrdinal("ExtraInfo");

            if (!reader.IsDBNull(extraInfoOrdinal))
            {
                sampleBlend.ExtraInfo = reader.GetString(extraInfoOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(flagsOrdinal))
            {
                sampleBlend.Flags = reader.GetInt32(flagsOrdinal);
            }

            int compositionOrdinal = reader.GetOrdinal("Composition");

            if (!reader.IsDBNull(compositionOrdinal))
            {
                // Composition, Density and DEVP are decimals, each followed by an Int32 unit ID
                // read just after it. A value and its unit are mapped separately, so one can be
                // NULL while the other is set.
                sampleBlend.Composition = reader.GetDecimal(compositionOrdinal);
            }

            int compositionUnitIDOrdinal = reader.GetOrdinal("CompositionUnitID");

            if (!reader.IsDBNull(compositionUnitIDOrdinal))
            {
                sampleBlend.CompositionUnitID = reader.GetInt32(compositionUnitIDOrdinal);
            }

            int densityOrdinal = reader.GetOrdinal("Density");

            if (!reader.IsDBNull(densityOrdinal))
            {
                sampleBlend.Density = reader.GetDecimal(densityOrdinal);
            }

            int densityUnitIDOrdinal = reader.GetOrdinal("DensityUnitID");

            if (!reader.IsDBNull(densityUnitIDOrdinal))
            {
                sampleBlend.DensityUnitID = reader.GetInt32(densityUnitIDOrdinal);
            }

            int dEVPOrdinal = reader.GetOrdinal("DEVP");

            if (!reader.IsDBNull(dEVPOrdinal))
            {
                sampleBlend.DEVP = reader.GetDecimal(dEVPOrdinal);
            }

            int dEVPUnitIDOrdinal = reader.GetOrdinal("DEVPUnitID");

            if (!reader.IsDBNull(dEVPUnitIDOrdinal))
            {
                sampleBlend.DEVPUnitID = reader.GetInt32(dEVPUnitIDOrdinal);
            }

            int productOrdinal = reader.GetOrdinal("Product");

            if (!reader.IsDBNull(productOrdinal))
            {
                sampleBlend.Product = reader.GetString(productOrdinal);
            }

            int lastManipulationOrdinal = reader.GetOrdinal("LastManipulation");

            if (!reader.IsDBNull(lastManipulationOrdinal))
            {
                sampleBlend.LastManipulation = reader.GetString(lastManipulationOrdinal);
            }

            int sequenceOrdinal = reader.GetOrdinal("Sequence");

            if (!reader.IsDBNull(sequenceOrdinal))
            {
                sampleBlend.Sequence = reader.GetInt32(sequenceOrdinal);
            }

            int descriptionOrdinal = reader.GetOrdinal("Description");

            if (!reader.IsDBNull(descriptionOrdinal))
            {
                sampleBlend.Description = reader.GetString(descriptionOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdOnOrdinal))
            {
                sampleBlend.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByOrdinal))
            {
                sampleBlend.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                sampleBlend.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                sampleBlend.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");

            if (!reader.IsDBNull(actionRequiredOrdinal))
            {
                // ActionRequired is read from the row but is not among the parameters the insert
                // and update factories send. It therefore flows only from the database into the
                // object, not back through those commands.
                sampleBlend.ActionRequired = reader.GetString(actionRequiredOrdinal);
            }

            #endregion

            // The returned object may be only partly filled. For example, a row with Density 0.85
            // and DensityUnitID NULL yields Density 0.85 and leaves DensityUnitID at its default.
            return sampleBlend;
        }

        #endregion
    }
}
