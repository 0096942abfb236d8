/*
 * Builds one SQCGroup from the current row of a reader over the results of the
 * ProcessManySQCGroupXML procedure; SQCGroupRepository.ProcessManySQCGroupXML hands it to Find
 * alongside ProcessManySQCGroupXMLSelectionFactory, which sends the XML. Every property is read by
 * column name after a database-null test, so nulls leave the property at its default and a missing
 * column makes GetOrdinal throw. Beyond the columns the insert and update factories write, each
 * row also carries ActionRequired.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManySQCGroupXMLFactory : IDomainObjectFactory<SQCGroup>
    {
        public SQCGroup Construct(IDataReader reader)
        {
            // Properties for null columns are never assigned, so they keep whatever SQCGroup's
            // constructor gives them.
            SQCGroup sQCGroup = new SQCGroup();

            int sQCGroupIDOrdinal = reader.GetOrdinal("SQCGroupID");
            // SQCGroupID is read as a 64-bit integer, matching the Int64 type the insert, update
            // and delete factories use for this key.
            if (!reader.IsDBNull(sQCGroupIDOrdinal))
                sQCGroup.SQCGroupID = reader.GetInt64(sQCGroupIDOrdinal);

            int groupNameOrdinal = reader.GetOrdinal("GroupName");
            if (!reader.IsDBNull(groupNameOrdinal))
                sQCGroup.GroupName = reader.GetString(groupNameOrdinal);

            int groupTypeIDOrdinal = reader.GetOrdinal("GroupTypeID");
            if (!reader.IsDBNull(groupTypeIDOrdinal))
                sQCGroup.GroupTypeID = reader.GetInt32(groupTypeIDOrdinal);

            int belongsToOrdinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToOrdinal))
                sQCGroup.BelongsTo = reader.GetString(belongsToOrdinal);

            int recordIDOrdinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDOrdinal))
                sQCGroup.RecordID = reader.GetString(recordIDOrdinal);

            int sequenceOrdinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(sequenceOrdinal))
                sQCGroup.Sequence = reader.GetInt32(sequenceOrdinal);

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
                sQCGroup.LocationID = reader.GetInt32(locationIDOrdinal);

            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDOrdinal))
                sQCGroup.DivisionID = reader.GetInt16(divisionIDOrdinal);

            int activeOrdinal = reader.GetOrdinal("Active");
            // GetBoolean needs the Active column to come back as a boolean-typed value such as a
            // SQL Server bit; an integer column here would fail the read.
            if (!reader.IsDBNull(activeOrdinal))
                sQCGroup.Active = reader.GetBoolean(activeOrdinal);

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                sQCGroup.Flags = reader.GetInt32(flagsOrdinal);

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                sQCGroup.CreatedOn = reader.GetDateTime(createdOnOrdinal);

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                sQCGroup.CreatedBy = reader.GetString(createdByOrdinal);

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                sQCGroup.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
                sQCGroup.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

            int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            // ActionRequired is read as text; among the factories here it is read in this one but
            // never written by the insert or update parameters.
            if (!reader.IsDBNull(actionRequiredOrdinal))
                sQCGroup.ActionRequired = reader.GetString(actionRequiredOrdinal);

            return sQCGroup;
        }
    }
}
