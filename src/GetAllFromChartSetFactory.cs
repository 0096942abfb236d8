/*
 * Builds one ChartSet from the current row of a data reader, the row shape returned by the
 * GetAllFromChartSet procedure. Each column is found by name, checked for NULL, and read with a
 * getter whose type matches the property. Read is never called here, so the caller must already
 * have positioned the reader on a row.
 */
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromChartSetFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.ChartSet>
    {
        /// <summary>
        /// All nineteen columns must be present, because GetOrdinal throws when a name is missing.
        /// A result set that drops one column breaks every row.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.ChartSet Construct(IDataReader reader)
        {
            // Starts from a fresh entity. A NULL column skips its assignment, so that property
            // keeps whatever the ChartSet constructor gave it.
            BraveNor.LIMS.DAL.BusinessEntities.ChartSet chartSet = new BraveNor.LIMS.DAL.BusinessEntities.ChartSet();
            int chartSetIDOrdinal = reader.GetOrdinal("ChartSetID");
            // The IsDBNull guard is needed because the typed getters throw on NULL; with
            // SqlDataReader that is a SqlNullValueException.
            if (!reader.IsDBNull(chartSetIDOrdinal))
            {
                chartSet.ChartSetID = reader.GetInt64(chartSetIDOrdinal);
            }
            int chartSetNameOrdinal = reader.GetOrdinal("ChartSetName");
            if (!reader.IsDBNull(chartSetNameOrdinal))
            {
                chartSet.ChartSetName = reader.GetString(chartSetNameOrdinal);
            }
            int descriptionOrdinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionOrdinal))
            {
                chartSet.Description = reader.GetString(descriptionOrdinal);
            }
            int schemeIDOrdinal = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(schemeIDOrdinal))
            {
                chartSet.SchemeID = reader.GetInt32(schemeIDOrdinal);
            }
            int chartStatusIDOrdinal = reader.GetOrdinal("ChartStatusID");
            if (!reader.IsDBNull(chartStatusIDOrdinal))
            {
                chartSet.ChartStatusID = reader.GetInt32(chartStatusIDOrdinal);
            }
            int standardIDOrdinal = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(standardIDOrdinal))
            {
                chartSet.StandardID = reader.GetInt32(standardIDOrdinal);
            }
            int instrumentIDOrdinal = reader.GetOrdinal("InstrumentID");
            if (!reader.IsDBNull(instrumentIDOrdinal))
            {
                chartSet.InstrumentID = reader.GetInt32(instrumentIDOrdinal);
            }
            int assessmentStatusIDOrdinal = reader.GetOrdinal("AssessmentStatusID");
            if (!reader.IsDBNull(assessmentStatusIDOrdinal))
            {
                chartSet.AssessmentStatusID = reader.GetInt32(assessmentStatusIDOrdinal);
            }
            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDOrdinal))
            {
                // DivisionID is read with GetInt16. With SqlDataReader the getter does not
                // convert, so the column must be a 16-bit integer or the read throws
                // InvalidCastException.
                chartSet.DivisionID = reader.GetInt16(divisionIDOrdinal);
            }
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                chartSet.LocationID = reader.GetInt32(locationIDOrdinal);
            }
            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
            {
                chartSet.Active = reader.GetBoolean(activeOrdinal);
            }
            int chartConfigurationIDOrdinal = reader.GetOrdinal("ChartConfigurationID");
            if (!reader.IsDBNull(chartConfigurationIDOrdinal))
            {
                // ChartConfigurationID and ChartSetID are the two columns read as 64-bit values.
                chartSet.ChartConfigurationID = reader.GetInt64(chartConfigurationIDOrdinal);
            }
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                chartSet.Flags = reader.GetInt32(flagsOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                chartSet.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                chartSet.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                chartSet.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                chartSet.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            int lockedOnOrdinal = reader.GetOrdinal("LockedOn");
            if (!reader.IsDBNull(lockedOnOrdinal))
            {
                chartSet.LockedOn = reader.GetDateTime(lockedOnOrdinal);
            }
            int lockedByOrdinal = reader.GetOrdinal("LockedBy");
            if (!reader.IsDBNull(lockedByOrdinal))
            {
                chartSet.LockedBy = reader.GetString(lockedByOrdinal);
            }
            return(chartSet);
        }
    }
}
