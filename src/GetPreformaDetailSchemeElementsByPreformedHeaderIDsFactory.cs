/*
 * Turns the current row of a data reader into a PreformaDetailSchemeElement, checking each named
 * column for DB null and copying non-null values with a typed getter. Detection limits, result
 * increments, the min and max limit values and their display forms are all read as strings, so
 * those columns must hold text rather than numbers. A null column leaves the property at the value
 * a new object starts with. Every listed column must exist in the result for GetOrdinal to
 * succeed.
 */
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class GetPreformaDetailSchemeElementsByPreformedHeaderIDsFactory : IDomainObjectFactory<PreformaDetailSchemeElement>
    {
        public PreformaDetailSchemeElement Construct(System.Data.IDataReader reader)
        {
            PreformaDetailSchemeElement sReturn = new PreformaDetailSchemeElement();
            // Holds the ordinal of the column being read; it is reassigned before every field.
            int iIndex;

            iIndex = reader.GetOrdinal("PreformaDetailSchemeElementID");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.PreformaDetailSchemeElementID = reader.GetInt32(iIndex);
            }
            iIndex = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.SchemeID = reader.GetInt32(iIndex);
            }
            iIndex = reader.GetOrdinal("PreformedheaderID");
            if (!reader.IsDBNull(iIndex))
            {
                // The header ID is copied as a 32-bit integer, like the element and scheme IDs
                // above it.
                sReturn.PreformedheaderID = reader.GetInt32(iIndex);
            }
            iIndex = reader.GetOrdinal("SpecType");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.SpecType = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.ElementSymbol = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(iIndex))
            {
                // DetectionLimit is read with GetString, so its text is kept exactly as stored and
                // no numeric parsing happens here.
                sReturn.DetectionLimit = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.ResultIncrement = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(iIndex))
            {
                // SignificantFigure is the one precision field read as a number, through GetInt32.
                sReturn.SignificantFigure = reader.GetInt32(iIndex);
            }
            iIndex = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.UnitID = reader.GetInt32(iIndex);
            }
            iIndex = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.ReportedName = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("Reported");
            if (!reader.IsDBNull(iIndex))
            {
                // Reported and IsRemoved are bit columns read with GetBoolean.
                sReturn.Reported = reader.GetBoolean(iIndex);
            }
            iIndex = reader.GetOrdinal("RepUnitID");
            if (!reader.IsDBNull(iIndex))
            {
                // RepUnitID is a separate column from UnitID, and each is copied on its own.
                sReturn.RepUnitID = reader.GetInt32(iIndex);
            }
            iIndex = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.DisplayFormat = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("ReportedFormat");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.ReportedFormat = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(iIndex))
            {
                // The min and max limit columns and their display counterparts are four separate
                // strings; none is derived from another here.
                sReturn.MinDL = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("MinDLDisplay");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.MinDLDisplay = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.MaxDL = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("MaxDLDisplay");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.MaxDLDisplay = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("IsRemoved");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.IsRemoved = reader.GetBoolean(iIndex);
            }
            iIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.Flags = reader.GetInt32(iIndex);
            }
            iIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iIndex))
            {
                // Audit dates are cast to DateTime? for the nullable properties; null columns
                // leave them unset.
                sReturn.CreatedOn = (System.DateTime?)reader.GetDateTime(iIndex);
            }
            iIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.CreatedBy = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("ModifiedOn");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.ModifiedOn = (System.DateTime?)reader.GetDateTime(iIndex);
            }
            iIndex = reader.GetOrdinal("ModifiedBy");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.ModifiedBy = reader.GetString(iIndex);
            }
            // Returns a new object on each call, so rows never share an instance.
            return sReturn;
        }
    }
}
