/*
 * Turns the current row of a data reader into a new ClientContact for the all-contacts query. Each
 * column is located by name and copied to its property only when it is not NULL, so a NULL column
 * leaves that property at whatever a fresh ClientContact holds. The order of columns in the result
 * set does not matter, but every named column must be present.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;

    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Stateless, so one instance can build every row of a result set.
    /// </summary>
    internal class GetAllFromClientContactFactory: IDomainObjectFactory<ClientContact>
    {
        /// <summary>
        /// Reads only the row the reader is already positioned on; advancing the reader is the
        /// caller's job. GetOrdinal throws when a named column is absent, so the procedure must
        /// return all twenty columns read here. Extra columns are ignored.
        /// </summary>
        public ClientContact Construct(IDataReader reader)
        {
            // FirstName and LastName are read with MiddleName below.
            ClientContact clientContact= new ClientContact();

            var active = reader.GetOrdinal("Active");
            // The guard is needed because GetBoolean and the other typed getters throw on a
            // database NULL rather than returning null.
            if (!reader.IsDBNull(active))
            {
                clientContact.Active = reader.GetBoolean(active);
            }
            var attention = reader.GetOrdinal("Attention");
            if (!reader.IsDBNull(attention))
            {
                clientContact.Attention = reader.GetString(attention);
            }
            var clientContactID = reader.GetOrdinal("ClientContactID");
            if (!reader.IsDBNull(clientContactID))
            {
                // The key is read back so the entity can later go to an update, which sends it to
                // identify the row.
                clientContact.ClientContactID = reader.GetInt32(clientContactID);
            }
            var clientID = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(clientID))
            {
                clientContact.ClientID = reader.GetInt32(clientID);
            }
            var copies = reader.GetOrdinal("Copies");
            if (!reader.IsDBNull(copies))
            {
                clientContact.Copies = reader.GetInt32(copies);
            }
            var createdBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdBy))
            {
                clientContact.CreatedBy = reader.GetString(createdBy);
            }
            var createdOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOn))
            {
                // GetDateTime does not parse text; the column must already be a date/time type.
                clientContact.CreatedOn = reader.GetDateTime(createdOn);
            }
            var flags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flags))
            {
                // Flags is copied as a raw Int32; no bits are decoded here.
                clientContact.Flags = reader.GetInt32(flags);
            }
            var lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedBy))
            {
                clientContact.LastUpdatedBy = reader.GetString(lastUpdatedBy);
            }
            var lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOn))
            {
                clientContact.LastUpdatedOn = reader.GetDateTime(lastUpdatedOn);
            }
            var locationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationID))
            {
                // LocationID and ClientID are still NULL-guarded here even though the write
                // factories send them without a null check.
                clientContact.LocationID = reader.GetInt32(locationID);
            }
            var primaryAddressID = reader.GetOrdinal("PrimaryAddressID");
            if (!reader.IsDBNull(primaryAddressID))
            {
                clientContact.PrimaryAddressID = reader.GetInt32(primaryAddressID);
            }
            var title = reader.GetOrdinal("Title");
            if (!reader.IsDBNull(title))
            {
                clientContact.Title = reader.GetString(title);
            }
            var middleName = reader.GetOrdinal("MiddleName");
            if (!reader.IsDBNull(middleName))
            {
                clientContact.MiddleName = reader.GetString(middleName);
            }
            var firstName = reader.GetOrdinal("FirstName");
            if (!reader.IsDBNull(firstName))
            {
                clientContact.FirstName = reader.GetString(firstName);
            }
            var lastName = reader.GetOrdinal("LastName");
            if (!reader.IsDBNull(lastName))
            {
                clientContact.LastName = reader.GetString(lastName);
            }
            var belongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsTo))
            {
                clientContact.BelongsTo = reader.GetString(belongsTo);
            }
            var recordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordID))
            {
                clientContact.RecordID = reader.GetString(recordID);
            }
            var gender = reader.GetOrdinal("Gender");
            if (!reader.IsDBNull(gender))
            {
                clientContact.Gender = reader.GetString(gender);
            }
            var clientContactTypeID = reader.GetOrdinal("ClientContactTypeID");
            if (!reader.IsDBNull(clientContactTypeID))
            {
                clientContact.ClientContactTypeID = reader.GetInt32(clientContactTypeID);
            }

            // Properties whose columns were NULL keep their defaults on the returned object.
            return clientContact;
        }
    }
}
