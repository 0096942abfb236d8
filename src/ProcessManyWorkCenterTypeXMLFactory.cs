/*
 * Maps each row returned by the procedure that receives a batch of work center types as XML into a
 * WorkCenterType. Besides the eight columns the other row mappers read, it copies an
 * ActionRequired string column into the entity. Construct reads only the reader's current row and
 * creates a new instance for it. It copies each column only when that column is not database null.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class ProcessManyWorkCenterTypeXMLFactory : IDomainObjectFactory<WorkCenterType>
    {
        /// <summary>
        /// Builds the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public WorkCenterType Construct(IDataReader reader)
        {
            WorkCenterType instance = new WorkCenterType();

            // Every column is resolved by name on each call, so this result set must carry all
            // nine columns, including ActionRequired, or GetOrdinal throws.
            int workcentertypeidOrdinal = reader.GetOrdinal("WorkCenterTypeID");

            if (!reader.IsDBNull(workcentertypeidOrdinal))
            {
                instance.WorkCenterTypeID = reader.GetInt32(workcentertypeidOrdinal);
            }

            int workcentertypenameOrdinal = reader.GetOrdinal("WorkCenterTypeName");

            if (!reader.IsDBNull(workcentertypenameOrdinal))
            {
                instance.WorkCenterTypeName = reader.GetString(workcentertypenameOrdinal);
            }

            int locationidOrdinal = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(locationidOrdinal))
            {
                instance.LocationID = reader.GetInt32(locationidOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(flagsOrdinal))
            {
                instance.Flags = reader.GetInt32(flagsOrdinal);
            }

            int lastupdatedonOrdinal = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastupdatedonOrdinal))
            {
                instance.LastUpdatedOn = reader.GetDateTime(lastupdatedonOrdinal);
            }

            int lastupdatedbyOrdinal = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastupdatedbyOrdinal))
            {
                instance.LastUpdatedBy = reader.GetString(lastupdatedbyOrdinal);
            }

            int createdonOrdinal = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdonOrdinal))
            {
                instance.CreatedOn = reader.GetDateTime(createdonOrdinal);
            }

            int createdbyOrdinal = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdbyOrdinal))
            {
                instance.CreatedBy = reader.GetString(createdbyOrdinal);
            }

            // ActionRequired is read with GetString, so the procedure must return it as a
            // character column; a null value leaves the property unset.
            int actionrequiredOrdinal = reader.GetOrdinal("ActionRequired");

            if (!reader.IsDBNull(actionrequiredOrdinal))
            {
                instance.ActionRequired = reader.GetString(actionrequiredOrdinal);
            }

            // The returned instance holds only the non-null columns of this row.
            return instance;
        }
    }
}
