/*
 * Builds one AssaySplitLimit entity from the current row of a data reader by reading twenty-five
 * columns by name. Any column holding NULL is skipped and leaves that property as the new entity's
 * constructor set it. Construct does not advance the reader, so the caller decides how many rows
 * become entities.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyAssaySplitLimitXMLFactory
        : IDomainObjectFactory<AssaySplitLimit>
    {
        public AssaySplitLimit Construct(IDataReader reader)
        {
            AssaySplitLimit assaySplitLimit = new AssaySplitLimit();

            // Columns are found by name, so the result set may list them in any order, but all
            // twenty-five must be present or GetOrdinal fails before an entity is returned.
            int assaySplitLimitIDOrdinal = reader.GetOrdinal("AssaySplitLimitID");
            if (!reader.IsDBNull(assaySplitLimitIDOrdinal))
            {
                assaySplitLimit.AssaySplitLimitID = reader.GetInt32(assaySplitLimitIDOrdinal);
            }

            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDOrdinal))
            {
                // DivisionID, and later SequenceNo, are read with GetInt16, so those columns must
                // be 16-bit integers.
                assaySplitLimit.DivisionID = reader.GetInt16(divisionIDOrdinal);
            }

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                assaySplitLimit.LocationID = reader.GetInt32(locationIDOrdinal);
            }

            int assaySplitLimitDescOrdinal = reader.GetOrdinal("AssaySplitLimitDesc");
            if (!reader.IsDBNull(assaySplitLimitDescOrdinal))
            {
                assaySplitLimit.AssaySplitLimitDesc = reader.GetString(assaySplitLimitDescOrdinal);
            }

            int groupNameOrdinal = reader.GetOrdinal("GroupName");
            if (!reader.IsDBNull(groupNameOrdinal))
            {
                assaySplitLimit.GroupName = reader.GetString(groupNameOrdinal);
            }

            int calcTypeOrdinal = reader.GetOrdinal("CalcType");
            if (!reader.IsDBNull(calcTypeOrdinal))
            {
                assaySplitLimit.CalcType = reader.GetString(calcTypeOrdinal);
            }

            int equationOrdinal = reader.GetOrdinal("Equation");
            if (!reader.IsDBNull(equationOrdinal))
            {
                // Equation is copied as text; nothing here parses or evaluates it.
                assaySplitLimit.Equation = reader.GetString(equationOrdinal);
            }

            int value1Ordinal = reader.GetOrdinal("Value1");
            if (!reader.IsDBNull(value1Ordinal))
            {
                // Value1, Value2 and Value3 are read with GetDecimal, which keeps the decimal
                // precision of the column rather than converting through floating point.
                assaySplitLimit.Value1 = reader.GetDecimal(value1Ordinal);
            }

            int value2Ordinal = reader.GetOrdinal("Value2");
            if (!reader.IsDBNull(value2Ordinal))
            {
                assaySplitLimit.Value2 = reader.GetDecimal(value2Ordinal);
            }

            int unitIDOrdinal = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(unitIDOrdinal))
            {
                assaySplitLimit.UnitID = reader.GetInt32(unitIDOrdinal);
            }

            int value3Ordinal = reader.GetOrdinal("Value3");
            if (!reader.IsDBNull(value3Ordinal))
            {
                assaySplitLimit.Value3 = reader.GetDecimal(value3Ordinal);
            }

            int value3UnitIDOrdinal = reader.GetOrdinal("Value3UnitID");
            if (!reader.IsDBNull(value3UnitIDOrdinal))
            {
                assaySplitLimit.Value3UnitID = reader.GetInt32(value3UnitIDOrdinal);
            }

            int schemeIDOrdinal = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(schemeIDOrdinal))
            {
                assaySplitLimit.SchemeID = reader.GetInt32(schemeIDOrdinal);
            }

            int elementSymbolOrdinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(elementSymbolOrdinal))
            {
                assaySplitLimit.ElementSymbol = reader.GetString(elementSymbolOrdinal);
            }

            int materialIDOrdinal = reader.GetOrdinal("MaterialID");
            if (!reader.IsDBNull(materialIDOrdinal))
            {
                assaySplitLimit.MaterialID = reader.GetInt32(materialIDOrdinal);
            }

            int gradeIDOrdinal = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(gradeIDOrdinal))
            {
                assaySplitLimit.GradeID = reader.GetInt32(gradeIDOrdinal);
            }

            int methodNameOrdinal = reader.GetOrdinal("MethodName");
            if (!reader.IsDBNull(methodNameOrdinal))
            {
                assaySplitLimit.MethodName = reader.GetString(methodNameOrdinal);
            }

            int sequenceNoOrdinal = reader.GetOrdinal("SequenceNo");
            if (!reader.IsDBNull(sequenceNoOrdinal))
            {
                assaySplitLimit.SequenceNo = reader.GetInt16(sequenceNoOrdinal);
            }

            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
            {
                assaySplitLimit.Active = reader.GetBoolean(activeOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                assaySplitLimit.Flags = reader.GetInt32(flagsOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                assaySplitLimit.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                assaySplitLimit.CreatedOn = (DateTime?)reader.GetDateTime(createdOnOrdinal);
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                assaySplitLimit.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                assaySplitLimit.LastUpdatedOn = (DateTime?)reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredOrdinal))
            {
                assaySplitLimit.ActionRequired = reader.GetString(actionRequiredOrdinal);
            }

            // A row where every column is NULL still produces an entity, with every property left
            // as the constructor set it.
            return assaySplitLimit;
        }
    }
}
