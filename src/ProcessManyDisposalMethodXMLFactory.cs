/*
 * Maps one row returned by "ProcessManyDisposalMethodXML" into a new DisposalMethod. It reads the
 * eleven entity columns plus an ActionRequired column that only this factory populates.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyDisposalMethodXMLFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod>
    {
        #region IDomainObjectFactory<DisposalMethod> Members

        /// <summary>
        /// Reads only the current row. Each column is found by name, so column order is free, but a
        /// missing column throws from GetOrdinal.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod Construct(IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod disposalMethod = new BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod();

            // NULL values are skipped, leaving the property at the default of a new
            // DisposalMethod.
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

            // DivisionID needs a smallint-compatible column for GetInt16; other types throw
            // InvalidCastException.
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

            // ActionRequired must be present in every row this factory reads and is read as a
            // string. A NULL value leaves it at its default.
            int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredOrdinal))
                disposalMethod.ActionRequired = reader.GetString(actionRequiredOrdinal);

            // RCount is not read here, so it keeps its default on these entities.
            return disposalMethod;
        }
        #endregion
    }
}
