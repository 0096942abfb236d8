/*
 * Turns the current row of a data reader into a new DisposalMethod. It is used for the rows
 * returned by "GetAllFromDisposalMethod".
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromDisposalMethodFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod>
    {
        #region IDomainObjectFactory<DisposalMethod> Members

        /// <summary>
        /// Reads only the current row and does not advance the reader; moving between rows is left
        /// to the caller.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod Construct(IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod disposalMethod = new BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod();
            // Columns are located by name, so their order in the result set does not matter. A
            // column that is missing makes GetOrdinal throw instead of being skipped.
            int disposalMethodIDOrdinal = reader.GetOrdinal("DisposalMethodID");
            // A NULL column leaves the property at whatever value a new DisposalMethod starts
            // with, so NULL and an untouched default cannot be told apart afterwards.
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

            // GetInt16 requires a smallint-compatible column; a column of another type makes the
            // typed getter throw InvalidCastException.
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

            // RCount and ActionRequired are not read here, so they keep their defaults for
            // entities built by this factory.
            return disposalMethod;
        }
        #endregion
    }
}
