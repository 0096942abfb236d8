/*
 * Copies the reader's current row into a new SuiteInclusionExclusionElement. The columns up to
 * ModifiedBy, plus ReportOrder, are looked up with GetOrdinal, so they must be present in the
 * result set, and DBNull values are skipped. The block after the Additional marker uses the
 * GetDataValue extension instead, so those columns may be absent or null and then yield null.
 * Construct never calls Read, so the caller positions the reader.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace Bravenor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;

    /// <summary> 
    /// SuiteInclusionExclusionElement Custom Business Object Factory.
    /// </summary>
    internal class GetSuiteInclusionExclusionElementFromJobIDFactory : IDomainObjectFactory<SuiteInclusionExclusionElement>
    {
        /// <summary> 
        /// Constructs the SuiteInclusionExclusionElement object from the given reader.
        /// </summary>
        public SuiteInclusionExclusionElement Construct(IDataReader reader)
        {
            // Each required block reuses one ordinal variable and sets a property only when the
            // value is not DBNull, so null columns keep the object's initial values.
            var suiteInclusionExclusionElement = new SuiteInclusionExclusionElement();
            int ordinal;

            ordinal = reader.GetOrdinal("SuiteInclusionExclusionElementID");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.SuiteInclusionExclusionElementID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.SchemeID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.JobID = reader.GetInt64(ordinal);
            }

            // SpecType is copied as raw text, and no check is made on which values it may hold.
            ordinal = reader.GetOrdinal("SpecType");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.SpecType = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.ElementSymbol = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.DetectionLimit = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.ResultIncrement = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.SignificantFigure = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.UnitID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.ReportedName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Reported");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.Reported = reader.GetBoolean(ordinal);
            }

            // Flags is read as a 64-bit integer here, unlike the Int32 Flags column read by the
            // Result factory.
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.Flags = reader.GetInt64(ordinal);
            }

            // CreatedOn and ModifiedOn use GetDateTime, so both columns must return date-time
            // values.
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ModifiedOn");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.ModifiedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("ModifiedBy");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.ModifiedBy = reader.GetString(ordinal);
            }

            // Additional
            suiteInclusionExclusionElement.DisplayFormat = reader.GetDataValue<string>("DisplayFormat");
            // From DisplayFormat onward, GetDataValue swallows a missing column and returns
            // default, which is null for strings. Callers therefore cannot tell an absent column
            // from a DBNull value.
            suiteInclusionExclusionElement.ReportedDisplayFormat = reader.GetDataValue<string>("ReportedDisplayFormat");
            suiteInclusionExclusionElement.MinDLDisplay = reader.GetDataValue<string>("MinDLDisplay");
            suiteInclusionExclusionElement.MaxDLDisplay = reader.GetDataValue<string>("MaxDLDisplay");
            // ReportedUnitID is fetched as int?. A stored 32-bit integer unboxes into it and a
            // null gives null, but a stored integer of another width throws InvalidCastException
            // inside GetDataValue.
            suiteInclusionExclusionElement.ReportedUnitID = reader.GetDataValue<int?>("ReportedUnitID");
            suiteInclusionExclusionElement.MinDL = reader.GetDataValue<string>("MinDL");
            suiteInclusionExclusionElement.MaxDL = reader.GetDataValue<string>("MaxDL");
            // PrintWorkSheet is fetched as bool?, so a missing or null column gives null rather
            // than false.
            suiteInclusionExclusionElement.PrintWorkSheet = reader.GetDataValue<bool?>("PrintWorkSheet");
            // ReportOrder comes after the optional columns but is read the required way, so a
            // result set without it still makes GetOrdinal throw.
            ordinal = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(ordinal))
            {
                suiteInclusionExclusionElement.ReportOrder = reader.GetInt32(ordinal);
            }

            return suiteInclusionExclusionElement;
        }
    }
}
