/*
 * Maps the current row of a data reader onto a new ResultSpec. It copies the result-spec, spec,
 * element, group, audit, report-format, ActionRequired, operator/operand and unit columns. For
 * each column it looks up the ordinal by name, skips the column if it is null, and otherwise
 * assigns it with the getter for the property's type. The class holds no state, and the reader's
 * position is left to the caller.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Reads ActionRequired but not RCount, which is the opposite of GetResultSpecSearchFactory, so
    /// a result set built for one will fail in the other.
    /// </summary>
    internal class ProcessManyResultSpecXMLFactory : IDomainObjectFactory<ResultSpec>
    {
        /// <summary>
        /// Consumes only the current row and does not move the reader, so the caller loops Read and
        /// calls this once per row. GetOrdinal throws for any column that is absent, so all the
        /// names below must be present in the result set even when their values are null.
        /// </summary>
        public ResultSpec Construct(IDataReader reader)
        {
            ResultSpec g = new ResultSpec();
            // Reused to hold the ordinal of each column as it is read.
            int i;

            i = reader.GetOrdinal ("ResultSpecID");
            // Each read is guarded because the typed getters cannot return a database null.
            // Skipped properties keep the value a new ResultSpec starts with.
            if (!reader.IsDBNull(i))
            {
                // The two ID columns read here use 64-bit reads, while the remaining IDs and Flags
                // are read as 32-bit integers.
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
                // The spec version is treated as text.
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
                // The audit timestamps are read as DateTime values.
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
            // ActionRequired is a string column, and among the mappings shown it is read only by
            // this factory.
            i = reader.GetOrdinal ("ActionRequired");
            if (!reader.IsDBNull(i))
            {
                g.ActionRequired = reader.GetString (i);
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
            // UnitID is the last column and is read as a 32-bit integer.
            i = reader.GetOrdinal ("UnitID");
            if (!reader.IsDBNull(i))
            {
                g.UnitID = reader.GetInt32 (i);
            }
            // The entity is returned even if every column was null.
            return g;
        }
    }
}
