/*
 * Maps the current row of a data reader onto a new ResultSpec. It copies the RCount column along
 * with the result-spec, spec, element, group, audit, report-format, operator/operand and unit
 * columns. Each column is found by name, checked for database null, and read with the typed getter
 * that matches its property, so only non-null columns are assigned. The class keeps no state of
 * its own, and the caller owns the reader and its position.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Reads RCount but not ActionRequired, which is the opposite of
    /// ProcessManyResultSpecXMLFactory, so the two factories cannot be swapped for the same result
    /// set.
    /// </summary>
    internal class GetResultSpecSearchFactory : IDomainObjectFactory<ResultSpec>
    {
        /// <summary>
        /// Reads only the row the reader is already positioned on and never calls Read, so the
        /// caller must advance the reader first and call this once per row. A column missing from
        /// the result set makes GetOrdinal throw, so every name below must be present even when its
        /// value is null.
        /// </summary>
        public ResultSpec Construct(IDataReader reader)
        {
            ResultSpec g = new ResultSpec();
            // Holds the ordinal of whichever column is being read and is reused for each one in
            // turn.
            int i;

            // RCount must be present here, so a result set without it fails at this lookup before
            // any other column is read.
            i = reader.GetOrdinal ("RCount");
            // Typed getters cannot return a database null, so each read is guarded. A null column
            // leaves the property at whatever value a new ResultSpec starts with.
            if (!reader.IsDBNull(i))
            {
                g.RCount = reader.GetInt32 (i);
            }
            i = reader.GetOrdinal ("ResultSpecID");
            if (!reader.IsDBNull(i))
            {
                // ResultSpecID and ResultID are read as 64-bit integers, while SpecID,
                // SpecElementLimitID, SubGroupID, Flags and UnitID use GetInt32, so the column
                // types must match those widths.
                g.ResultSpecID = reader.GetInt64 (i);
            }
            i = reader.GetOrdinal ("ResultID");
            if (!reader.IsDBNull(i))
            {
                g.ResultID = reader.GetInt64 (i);
            }
            i = reader.GetOrdinal ("SpecID");
            if (!reader.IsDBNull(i))
            {
                g.SpecID = reader.GetInt32 (i);
            }
            i = reader.GetOrdinal ("SpecVersionNo");
            if (!reader.IsDBNull(i))
            {
                // SpecVersionNo is read as text, not as a number.
                g.SpecVersionNo = reader.GetString (i);
            }
            i = reader.GetOrdinal ("SpecName");
            if (!reader.IsDBNull(i))
            {
                g.SpecName = reader.GetString (i);
            }
            i = reader.GetOrdinal ("SpecElementLimitID");
            if (!reader.IsDBNull(i))
            {
                g.SpecElementLimitID = reader.GetInt32 (i);
            }
            i = reader.GetOrdinal ("ElementCondition");
            if (!reader.IsDBNull(i))
            {
                g.ElementCondition = reader.GetString (i);
            }
            i = reader.GetOrdinal ("ElementConditionAlias");
            if (!reader.IsDBNull(i))
            {
                g.ElementConditionAlias = reader.GetString (i);
            }
            i = reader.GetOrdinal ("ElementConditionColour");
            if (!reader.IsDBNull(i))
            {
                g.ElementConditionColour = reader.GetString (i);
            }
            i = reader.GetOrdinal ("ElementComment");
            if (!reader.IsDBNull(i))
            {
                g.ElementComment = reader.GetString (i);
            }
            i = reader.GetOrdinal ("ElementReason");
            if (!reader.IsDBNull(i))
            {
                g.ElementReason = reader.GetString (i);
            }
            i = reader.GetOrdinal ("SubGroupID");
            if (!reader.IsDBNull(i))
            {
                g.SubGroupID = reader.GetInt32 (i);
            }
            i = reader.GetOrdinal ("GroupCondition");
            if (!reader.IsDBNull(i))
            {
                g.GroupCondition = reader.GetString (i);
            }
            i = reader.GetOrdinal ("GroupConditionAlias");
            if (!reader.IsDBNull(i))
            {
                g.GroupConditionAlias = reader.GetString (i);
            }
            i = reader.GetOrdinal ("GroupConditionColour");
            if (!reader.IsDBNull(i))
            {
                g.GroupConditionColour = reader.GetString (i);
            }
            i = reader.GetOrdinal ("GroupComment");
            if (!reader.IsDBNull(i))
            {
                g.GroupComment = reader.GetString (i);
            }
            i = reader.GetOrdinal ("GroupReason");
            if (!reader.IsDBNull(i))
            {
                g.GroupReason = reader.GetString (i);
            }
            i = reader.GetOrdinal ("Flags");
            if (!reader.IsDBNull(i))
            {
                g.Flags = reader.GetInt32 (i);
            }
            i = reader.GetOrdinal ("CreatedBy");
            if (!reader.IsDBNull(i))
            {
                g.CreatedBy = reader.GetString (i);
            }
            i = reader.GetOrdinal ("CreatedOn");
            if (!reader.IsDBNull(i))
            {
                // CreatedOn and LastUpdatedOn are the only columns read as DateTime values.
                g.CreatedOn = reader.GetDateTime (i);
            }
            i = reader.GetOrdinal ("LastUpdatedBy");
            if (!reader.IsDBNull(i))
            {
                g.LastUpdatedBy = reader.GetString (i);
            }
            i = reader.GetOrdinal ("LastUpdatedOn");
            if (!reader.IsDBNull(i))
            {
                g.LastUpdatedOn = reader.GetDateTime (i);
            }
            i = reader.GetOrdinal ("ReportFormat");
            if (!reader.IsDBNull(i))
            {
                g.ReportFormat = reader.GetString (i);
            }
            i = reader.GetOrdinal ("Operator1");
            if (!reader.IsDBNull(i))
            {
                g.Operator1 = reader.GetString (i);
            }
            i = reader.GetOrdinal ("Operand1");
            if (!reader.IsDBNull(i))
            {
                g.Operand1 = reader.GetString (i);
            }
            i = reader.GetOrdinal ("Operator2");
            if (!reader.IsDBNull(i))
            {
                g.Operator2 = reader.GetString (i);
            }
            i = reader.GetOrdinal ("Operand2");
            if (!reader.IsDBNull(i))
            {
                g.Operand2 = reader.GetString (i);
            }
            i = reader.GetOrdinal ("UnitID");
            if (!reader.IsDBNull(i))
            {
                g.UnitID = reader.GetInt32 (i);
            }
            // The entity is returned even when every column was null; in that case it holds only
            // ResultSpec's initial values.
            return g;
        }
    }
}
