/*
 * Builds one Berth from the reader's current row; BerthRepository.GetAllFromBerth passes it to
 * Find for that purpose. Construct only reads the current row and never moves the reader. Columns
 * are found by name, so their order in the result set does not matter. A NULL column leaves the
 * matching property at whatever new Berth() gives it.
 */
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromBerthFactory : IDomainObjectFactory<Berth>
    {
        #region IDomainObjectFactory<Berth> Members

        public Berth Construct(System.Data.IDataReader reader)
        {
            Berth entity = new Berth();

               // GetOrdinal throws when the named column is missing, so the procedure's result set
               // must include every column read here.
               int indexActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(indexActive) && !reader.IsDBNull(indexActive))
            {
                // The typed getters expect the column type to match, so Active must be a bit
                // column. The same holds for the GetInt32, GetInt16, GetString and GetDateTime
                // reads below.
                entity.Active = reader.GetBoolean(indexActive);
            }
               int indexBerthDescription = reader.GetOrdinal("BerthDescription");
            if (!reader.IsDBNull(indexBerthDescription))
            {
                entity.BerthDescription = reader.GetString(indexBerthDescription);
            }
               int indexBerthID = reader.GetOrdinal("BerthID");
            if (!reader.IsDBNull(indexBerthID))
            {
                entity.BerthID = reader.GetInt32(indexBerthID);
            }
               int indexBerthName = reader.GetOrdinal("BerthName");
            if (!reader.IsDBNull(indexBerthName))
            {
                entity.BerthName = reader.GetString(indexBerthName);
            }
               int indexCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(indexCreatedBy))
            {
                entity.CreatedBy = reader.GetString(indexCreatedBy);
            }
               int indexCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(indexCreatedOn) && !reader.IsDBNull(indexCreatedOn))
            {
                entity.CreatedOn = reader.GetDateTime(indexCreatedOn);
            }
               int indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(indexLastUpdatedBy))
            {
                entity.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
            }
               int indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(indexLastUpdatedOn) && !reader.IsDBNull(indexLastUpdatedOn))
            {
                entity.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
            }
               int indexLoadPortID = reader.GetOrdinal("LoadPortID");
            if (!reader.IsDBNull(indexLoadPortID))
            {
                entity.LoadPortID = reader.GetInt32(indexLoadPortID);
            }
               int indexOrderNumber = reader.GetOrdinal("OrderNumber");
            // OrderNumber is read as Int16, matching the Int16 parameter that the insert and
            // update commands send.
            if (!reader.IsDBNull(indexOrderNumber) && !reader.IsDBNull(indexOrderNumber))
            {
                entity.OrderNumber = reader.GetInt16(indexOrderNumber);
            }

            return entity;

        }

        #endregion
					
        public GetAllFromBerthFactory()
        {
        }
    }
}
