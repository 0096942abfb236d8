/*
 * Turns one row from the three-part ClientMapping lookup into a ClientMapping, for the row factory
 * that ClientMappingRepository passes to FindMultiple. It reads the same four columns as the
 * get-all row factory, in a different order, each by name and only when not DBNull, leaving the
 * new object's default in place for null columns.
 */
using System.Linq;
using System.Text;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetClientMappingByBelongsToAndByClientIDAndByRecordID Factory
    /// </summary>
    internal class GetClientMappingByBelongsToAndByClientIDAndByRecordIDFactory : IDomainObjectFactory<ClientMapping>
    {
        /// <summary>
        /// Constructs a GetClientMappingByBelongsToAndByClientIDAndByRecordID object from an IDataReader.
        /// </summary>
        /// <param name="reader">IDataReader set to the correct position</param>
        /// <returns>ClientMapping object</returns>
        public ClientMapping Construct(System.Data.IDataReader reader)
        {

            ClientMapping clientMapping = new ClientMapping();

            // Column order in the result set does not matter, because each value is found by name
            // with GetOrdinal; a missing column makes GetOrdinal fail.
            int clientIDFieldOrdinal = reader.GetOrdinal("ClientID");

            if (!reader.IsDBNull(clientIDFieldOrdinal))
            {
                clientMapping.ClientID = reader.GetInt32(clientIDFieldOrdinal);
            }

            int lastUpdatedOnFieldOrdinal = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastUpdatedOnFieldOrdinal))
            {
                // GetDateTime does no conversion, so LastUpdatedOn must come back as a datetime
                // column.
                clientMapping.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnFieldOrdinal);
            }

            int belongsToFieldOrdinal = reader.GetOrdinal("BelongsTo");

            if (!reader.IsDBNull(belongsToFieldOrdinal))
            {
                clientMapping.BelongsTo = reader.GetString(belongsToFieldOrdinal);
            }

            int recordIDFieldOrdinal = reader.GetOrdinal("RecordID");

            if (!reader.IsDBNull(recordIDFieldOrdinal))
            {
                clientMapping.RecordID = reader.GetInt32(recordIDFieldOrdinal);
            }

            return clientMapping;
        }
    }
}
