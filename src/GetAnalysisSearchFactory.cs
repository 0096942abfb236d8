/*
 * Maps the current reader row of a search result into a new Analysis, reading the eleven Analysis
 * columns plus RCount. Columns are found by name, a DBNull value leaves the property at its
 * default, and a name missing from the result set makes GetOrdinal fail. Because RCount is
 * required here, this factory fits only result sets that include that column.
 * GetAllFromAnalysisFactory and GetAnalysisByAnalysisCodeFactory do not read it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAnalysisSearchFactory : IDomainObjectFactory<Analysis>
    {
        /// <summary>
        /// Reads only the row the reader is positioned on and returns a new Analysis on each call.
        /// Moving between rows is up to the caller.
        /// </summary>
        public Analysis Construct(IDataReader reader)
        {
            Analysis analysis = new Analysis();

            int ordinal = reader.GetOrdinal("Active");

            if (!reader.IsDBNull(ordinal))
            {
                analysis.Active = new bool?(reader.GetBoolean(ordinal));
            }

            int analysisNameOrdinal = reader.GetOrdinal("AnalysisName");

            if (!reader.IsDBNull(analysisNameOrdinal))
            {
                analysis.AnalysisName = reader.GetString(analysisNameOrdinal);
            }

            int analysisDescriptionOrdinal = reader.GetOrdinal("AnalysisDescription");

            if (!reader.IsDBNull(analysisDescriptionOrdinal))
            {
                analysis.AnalysisDescription = reader.GetString(analysisDescriptionOrdinal);
            }

            int analysisCodeOrdinal = reader.GetOrdinal("AnalysisCode");

            if (!reader.IsDBNull(analysisCodeOrdinal))
            {
                analysis.AnalysisCode = reader.GetString(analysisCodeOrdinal);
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

            // RCount is read as Int32 from each row into that row's own entity. With DBNull, the
            // property keeps its initial value.
            int rCountOrdinal = reader.GetOrdinal("RCount");

            if (!reader.IsDBNull(rCountOrdinal))
            {
                analysis.RCount = reader.GetInt32(rCountOrdinal);
            }

            return analysis;
        }
    }
}
