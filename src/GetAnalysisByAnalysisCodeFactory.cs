/*
 * Maps the current row of a reader into a new Analysis, reading the same eleven columns as
 * GetAllFromAnalysisFactory but in its own order. Columns are located by name through GetOrdinal,
 * so the order here need not match the result set, while a missing column name makes the lookup
 * fail. A DBNull column leaves the matching property at its default from the new Analysis. Nothing
 * here moves the reader; the caller positions it on a row before calling Construct.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAnalysisByAnalysisCodeFactory : IDomainObjectFactory<Analysis>
    {
        /// <summary>
        /// Returns a new instance on every call, so entities built from successive rows share
        /// nothing.
        /// </summary>
        public Analysis Construct(IDataReader reader)
        {
            Analysis analysis = new Analysis();

            int ordinal = reader.GetOrdinal("Active");

            if (!reader.IsDBNull(ordinal))
            {
                analysis.Active = new bool?(reader.GetBoolean(ordinal));
            }

            // AnalysisTypeID and LocationID are read with GetInt32 and assigned without wrapping,
            // unlike the bool?, int? and DateTime? fields. If either column is DBNull, the
            // property keeps its initial value.
            int analysisTypeIDOrdinal = reader.GetOrdinal("AnalysisTypeID");

            if (!reader.IsDBNull(analysisTypeIDOrdinal))
            {
                analysis.AnalysisTypeID = reader.GetInt32(analysisTypeIDOrdinal);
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

            int locationIDOrdinal = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(locationIDOrdinal))
            {
                analysis.LocationID = reader.GetInt32(locationIDOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdOnOrdinal))
            {
                analysis.CreatedOn = new DateTime?(reader.GetDateTime(createdOnOrdinal));
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByOrdinal))
            {
                analysis.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                analysis.LastUpdatedOn = new DateTime?(reader.GetDateTime(lastUpdatedOnOrdinal));
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                analysis.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            // Flags is read as a 32-bit integer and wrapped into int?, matching the Int32 type
            // that AnalysisUpdateFactory sends for the flags parameter.
            int flagsOrdinal = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(flagsOrdinal))
            {
                analysis.Flags = new int?(reader.GetInt32(flagsOrdinal));
            }

            return analysis;
        }
    }
}
