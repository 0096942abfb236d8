/*
 * Turns the current reader row of a by-ID lookup into a new QCRuleSet, using the same
 * column-to-property mapping as the get-all factory. Each column is found by name and copied only
 * when it is not DBNull, so missing values keep the constructor's defaults. One call handles one
 * row, and the caller positions the reader.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///<summary>
    ///Constructs a single instance of a QCRuleSet instance from a database field reader during a GetQCRuleSetByQCRuleSetID instance.
    ///</summary>
    internal sealed class GetQCRuleSetByQCRuleSetIDFactory : IDomainObjectFactory<QCRuleSet>
    {
        /// <summary>
        /// Creates a new QCRuleSet instance from the reader, according to mapping requirements.
        /// </summary>
        /// <param name="reader">The IDataReader to obtain data from.</param>
        /// <returns>A QCRuleSet instance.</returns>
        public QCRuleSet Construct(IDataReader reader)
        {
            // A new object is created on each call, so a returned instance is never reused for a
            // later row.
            QCRuleSet qCRuleSet = new QCRuleSet();

            // Looking columns up by name keeps the mapping independent of column order. If a
            // column is absent from the result set, GetOrdinal throws instead of yielding a partly
            // filled object.
            int activeIndex = reader.GetOrdinal("Active");
            // The null test must come first, because GetBoolean and the other typed getters throw
            // on DBNull.
            if (!reader.IsDBNull(activeIndex))
                qCRuleSet.Active = reader.GetBoolean(activeIndex);

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
                qCRuleSet.CreatedBy = reader.GetString(createdByIndex);

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
                qCRuleSet.CreatedOn = reader.GetDateTime(createdOnIndex);

            int departmentIDIndex = reader.GetOrdinal("DepartmentID");
            if (!reader.IsDBNull(departmentIDIndex))
                qCRuleSet.DepartmentID = reader.GetInt32(departmentIDIndex);

            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
                qCRuleSet.Flags = reader.GetInt32(flagsIndex);

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
                qCRuleSet.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

            // Both audit timestamps are read with GetDateTime, so a column holding another type
            // makes the read throw.
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
                qCRuleSet.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
                qCRuleSet.LocationID = reader.GetInt32(locationIDIndex);

            int qCRuleSetDescriptionIndex = reader.GetOrdinal("QCRuleSetDescription");
            if (!reader.IsDBNull(qCRuleSetDescriptionIndex))
                qCRuleSet.QCRuleSetDescription = reader.GetString(qCRuleSetDescriptionIndex);

            // The ID column goes through the same null check, so a null ID leaves the property at
            // its default instead of failing.
            int qCRuleSetIDIndex = reader.GetOrdinal("QCRuleSetID");
            if (!reader.IsDBNull(qCRuleSetIDIndex))
                qCRuleSet.QCRuleSetID = reader.GetInt32(qCRuleSetIDIndex);

            int qCRuleSetNameIndex = reader.GetOrdinal("QCRuleSetName");
            if (!reader.IsDBNull(qCRuleSetNameIndex))
                qCRuleSet.QCRuleSetName = reader.GetString(qCRuleSetNameIndex);

            return qCRuleSet;
        }
    }
}
