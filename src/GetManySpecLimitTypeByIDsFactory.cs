/*
 * Builds one SpecLimitType from the row an open data reader is on. It reads the same thirteen
 * columns, with the same per-column null handling, as the other plain SpecLimitType row factories
 * here. A null column leaves that property as a new SpecLimitType has it, and the reader is never
 * advanced.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory for instantiating SpecLimitType business entities.
    /// </summary>
    internal class
        GetManySpecLimitTypeByIDsFactory : IDomainObjectFactory<SpecLimitType>
    {
        /// <summary>
        /// Constructs a single SpecLimitType object from the passed in data reader.
        /// </summary>
        /// <param name="reader">An open IDataReader with data ready to read.</param>
        /// <returns>A SpecLimitType object.</returns>
        public SpecLimitType Construct(IDataReader reader)
        {
            // Each call starts from a new entity, so each returned object reflects its own row
            // only.
            var tmpSpecLimitType = new SpecLimitType();

            // The lookup is by column name, so column order in the result set does not matter, but
            // a missing column makes GetOrdinal throw.
            var ordSpecLimitTypeId = reader.GetOrdinal("SpecLimitTypeID");
            // Without this check, GetInt32 would throw on a null key column; here a null simply
            // leaves SpecLimitTypeID unset.
            if (!reader.IsDBNull(ordSpecLimitTypeId))
                tmpSpecLimitType.SpecLimitTypeID = reader.GetInt32(ordSpecLimitTypeId);

            var ordSpecId = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(ordSpecId))
                tmpSpecLimitType.SpecID = reader.GetInt32(ordSpecId);

            var ordLimitTypeId = reader.GetOrdinal("LimitTypeID");
            if (!reader.IsDBNull(ordLimitTypeId))
                tmpSpecLimitType.LimitTypeID = reader.GetInt32(ordLimitTypeId);

            var ordDisplayOrder = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(ordDisplayOrder))
                tmpSpecLimitType.DisplayOrder = reader.GetInt32(ordDisplayOrder);

            var ordComment = reader.GetOrdinal("Comment");
            if (!reader.IsDBNull(ordComment))
                tmpSpecLimitType.Comment = reader.GetString(ordComment);

            var ordCondition = reader.GetOrdinal("Condition");
            if (!reader.IsDBNull(ordCondition))
                tmpSpecLimitType.Condition = reader.GetString(ordCondition);

            var ordConditionAlias = reader.GetOrdinal("ConditionAlias");
            if (!reader.IsDBNull(ordConditionAlias))
                tmpSpecLimitType.ConditionAlias = reader.GetString(ordConditionAlias);

            var ordConditionColour = reader.GetOrdinal("ConditionColour");
            // Condition, ConditionAlias and ConditionColour are copied as strings exactly as
            // stored; nothing here parses or checks their content.
            if (!reader.IsDBNull(ordConditionColour))
                tmpSpecLimitType.ConditionColour = reader.GetString(ordConditionColour);

            var ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
                tmpSpecLimitType.Flags = reader.GetInt32(ordFlags);

            var ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
                tmpSpecLimitType.CreatedBy = reader.GetString(ordCreatedBy);

            var ordCreatedOn = reader.GetOrdinal("CreatedOn");
            // Dates go through GetDateTime, so the column must already hold a date and time value,
            // not text.
            if (!reader.IsDBNull(ordCreatedOn))
                tmpSpecLimitType.CreatedOn = reader.GetDateTime(ordCreatedOn);

            var ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
                tmpSpecLimitType.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);

            var ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
                tmpSpecLimitType.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);


            // The caller gets one entity per call and collects them itself when there are several
            // rows.
            return tmpSpecLimitType;
        }

    } //End of Factory
} //end of namespace
