/*
 * Turns the current row of a data reader into a ClientMapping, one call per row. Each column is
 * looked up by name and read only when it is not DBNull, so a null column leaves that property at
 * whatever new ClientMapping() gives it.
 */
using System.Data;
using System.Linq;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory fro GetAllFromClientMapping
    /// </summary>
    internal class GetAllFromClientMappingFactory : IDomainObjectFactory<ClientMapping>
    {
        /// <summary>
        /// Constructs a GetAllFromClientMapping object from an IDataReader.
        /// </summary>
        /// <param name="reader">IDataReader set to the correct position</param>
        /// <returns>ClientMapping object</returns>
        public ClientMapping Construct(System.Data.IDataReader reader)
        {

            ClientMapping clientMapping = new ClientMapping();

            // GetOrdinal fails if the result set lacks the named column, so the procedure must
            // return BelongsTo, ClientID, LastUpdatedOn and RecordID.
            int belongToFieldOrdinal = reader.GetOrdinal("BelongsTo");

            if (!reader.IsDBNull(belongToFieldOrdinal))
            {
                clientMapping.BelongsTo = reader.GetString(belongToFieldOrdinal);
            }

            int clientMappingFieldOrdinal = reader.GetOrdinal("ClientID");

            if (!reader.IsDBNull(clientMappingFieldOrdinal))
            {
                // GetInt32 and GetDateTime do no conversion, so the column types must be int and
                // datetime in the result set.
                clientMapping.ClientID = reader.GetInt32(clientMappingFieldOrdinal);
            }

            int lastUpdatedOnFieldOrdinal = reader.GetOrdinal("LastUpdatedOn");

            if ((!reader.IsDBNull(lastUpdatedOnFieldOrdinal)))
            {
                if (!reader.IsDBNull(lastUpdatedOnFieldOrdinal))
                {
                    clientMapping.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnFieldOrdinal);
                }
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
