/*
 * Maps one row of the "GetDisposalMethodSearch" result into a new DisposalMethod. Besides the
 * eleven entity columns, it reads an RCount column into the entity.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetDisposalMethodSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod>
    {
        #region IDomainObjectFactory<DisposalMethod> Members

        /// <summary>
        /// Reads only the current row, each column by name. NULL columns leave properties at their
        /// defaults, and a missing column makes GetOrdinal throw.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod Construct(IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod disposalMethod = new BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod();
            
            // RCount is required in every search result row. Because it is stored on each entity,
            // every returned entity carries the value the procedure put in that row.
            int rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
                disposalMethod.RCount = reader.GetInt32(rCountOrdinal);
            
            // The remaining columns are the same ones the get-all and get-by-ID factories read,
            // with the same reader types.
            int disposalMethodIDOrdinal = reader.GetOrdinal("DisposalMethodID");
            if (!reader.IsDBNull(disposalMethodIDOrdinal))
                disposalMethod.DisposalMethodID = reader.GetInt32(disposalMethodIDOrdinal);
                
            int disposalMethodCodeOrdinal = reader.GetOrdinal("DisposalMethodCode");
            if (!reader.IsDBNull(disposalMethodCodeOrdinal))
                disposalMethod.DisposalMethodCode = reader.GetString(disposalMethodCodeOrdinal);
                
            int disposalMethodDescriptionOrdinal = reader.GetOrdinal("DisposalMethodDescription");
            if (!reader.IsDBNull(disposalMethodDescriptionOrdinal))
                disposalMethod.DisposalMethodDescription = reader.GetString(disposalMethodDescriptionOrdinal);
                
            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
                disposalMethod.Active = reader.GetBoolean(activeOrdinal);

            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDOrdinal))
                disposalMethod.DivisionID = reader.GetInt16(divisionIDOrdinal);

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
                disposalMethod.LocationID = reader.GetInt32(locationIDOrdinal);

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                disposalMethod.Flags = reader.GetInt32(flagsOrdinal);

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                disposalMethod.CreatedOn = reader.GetDateTime(createdOnOrdinal);

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                disposalMethod.CreatedBy = reader.GetString(createdByOrdinal);

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                disposalMethod.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
                disposalMethod.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

            // ActionRequired is not read here, so it keeps its default on search results.
            return disposalMethod;
        }
        #endregion
    }
}
