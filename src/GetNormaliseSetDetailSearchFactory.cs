/*
 * Maps each row of the detail search result into a new NormaliseSetDetail. In
 * NormaliseSetDetailRepository, GetNormaliseSetDetailSearch pairs it with
 * GetNormaliseSetDetailSearchSelectionFactory, and Find feeds it rows from the
 * GetNormaliseSetDetailSearch procedure. Columns are located by name, and NULL columns are skipped
 * rather than converted.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetNormaliseSetDetailSearchFactory is a class to construct the GetNormaliseSetDetailSearchFactory data access component object.
    /// Contains methods to construct objects.
    /// </summary>
	internal class GetNormaliseSetDetailSearchFactory: IDomainObjectFactory<NormaliseSetDetail>
	{
         /// <summary>
         /// Constructs NormaliseSetDetail with data from database.
         /// </summary>
         /// <param name="reader">NormaliseSetDetail reader.</param>
         /// <returns>NormaliseSetDetail object is returned.</returns>
		public NormaliseSetDetail Construct(IDataReader reader)
		{
			// Each NULL column below skips its assignment, leaving that property as this new
			// object starts it.
			var normaliseSetDetail = new NormaliseSetDetail();
            // RCount is read alongside the entity's own columns, so a result set that lacks it
            // makes GetOrdinal throw IndexOutOfRangeException, as with any other missing name.
            int rCountIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountIndex))
                normaliseSetDetail.RCount = reader.GetInt32(rCountIndex);
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
                normaliseSetDetail.CreatedBy = reader.GetString(createdByIndex);
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
                normaliseSetDetail.CreatedOn = reader.GetDateTime(createdOnIndex);
            // ElementSymbol and Equation are read as strings, so these columns must come back as
            // character data.
            int elementSymbolIndex = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(elementSymbolIndex))
                normaliseSetDetail.ElementSymbol = reader.GetString(elementSymbolIndex);
            int equationIndex = reader.GetOrdinal("Equation");
            if (!reader.IsDBNull(equationIndex))
                normaliseSetDetail.Equation = reader.GetString(equationIndex);
            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
                normaliseSetDetail.Flags = reader.GetInt32(flagsIndex);
            // GetBoolean expects a bit-typed column. Any other type makes the read throw
            // InvalidCastException.
            int includeIndex = reader.GetOrdinal("Include");
            if (!reader.IsDBNull(includeIndex))
                normaliseSetDetail.Include = reader.GetBoolean(includeIndex);
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
                normaliseSetDetail.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
                normaliseSetDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            // Both keys are guarded like the other columns, so NULL ids come through as unset
            // properties rather than as errors.
            int normaliseSetDetailIDIndex = reader.GetOrdinal("NormaliseSetDetailID");
            if (!reader.IsDBNull(normaliseSetDetailIDIndex))
                normaliseSetDetail.NormaliseSetDetailID = reader.GetInt32(normaliseSetDetailIDIndex);
            int normaliseSetIDIndex = reader.GetOrdinal("NormaliseSetID");
            if (!reader.IsDBNull(normaliseSetIDIndex))
                normaliseSetDetail.NormaliseSetID = reader.GetInt32(normaliseSetIDIndex);
			return normaliseSetDetail;
		}
	}
}
