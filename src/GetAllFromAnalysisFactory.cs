/*
 * Turns the current row of a data reader into a new Analysis, copying eleven columns by name. Each
 * column's ordinal is looked up with GetOrdinal, so the column order in the result set does not
 * matter, but a column name absent from it makes the lookup fail. A column holding DBNull is
 * skipped, leaving that property at the value a fresh Analysis has. The method never advances the
 * reader, so the caller controls iteration over rows.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromAnalysisFactory : IDomainObjectFactory<Analysis>
    {
        /// <summary>
        /// Each getter is chosen to match the expected column type. If the procedure's result set
        /// changes a column's type, the matching getter here must change with it.
        /// </summary>
        public Analysis Construct(IDataReader reader)
        {
            Analysis analysis = new Analysis();
            int ordinal = reader.GetOrdinal("Active");

            // IsDBNull is checked before every typed read because getters such as GetBoolean
            // return non-nullable values. The nullable properties are then set by wrapping the
            // value, as with bool? here.
            if (!reader.IsDBNull(ordinal))
            {
                analysis.Active = new bool?(reader.GetBoolean(ordinal));
            }

            int analysisCodeOrdinal = reader.GetOrdinal("AnalysisCode");

            if (!reader.IsDBNull(analysisCodeOrdinal))
            {
                analysis.AnalysisCode = reader.GetString(analysisCodeOrdinal);
            }

            int analysisDescriptionOrdinal = reader.GetOrdinal("AnalysisDescription");

            if (!reader.IsDBNull(analysisDescriptionOrdinal))
            {
                analysis.AnalysisDescription = reader.GetString(analysisDescriptionOrdinal);
            }

            int analysisNameOrdinal = reader.GetOrdinal("AnalysisName");

            if (!reader.IsDBNull(analysisNameOrdinal))
            {
                analysis.AnalysisName = reader.GetString(analysisNameOrdinal);
            }

            int analysisTypeIDOrdinal = reader.GetOrdinal("AnalysisTypeID");

            if (!reader.IsDBNull(analysisTypeIDOrdinal))
            {
                analysis.AnalysisTypeID = reader.GetInt32(analysisTypeIDOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByOrdinal))
            {
                analysis.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdOnOrdinal))
            {
                analysis.CreatedOn = new DateTime?(reader.GetDateTime(createdOnOrdinal));
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                analysis.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                analysis.LastUpdatedOn = new DateTime?(reader.GetDateTime(lastUpdatedOnOrdinal));
            }

            int locationIDOrdinal = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(locationIDOrdinal))
            {
                analysis.LocationID = reader.GetInt32(locationIDOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(flagsOrdinal))
            {
                analysis.Flags = new int?(reader.GetInt32(flagsOrdinal));
            }

            return analysis;
        }
    }
}
