/*
 * Builds the stored-procedure command that updates an existing client contact, and maps the
 * procedure's parameter names back to entity property names for error reporting. Unlike the insert
 * path, the entity's ClientContactID is sent as an input parameter to identify the row, and there
 * is no output parameter and no key read-back. Every other field follows the same scheme as the
 * insert: the parameter is always added and carries a value only when the property has one. The
 * repository passes one instance both to its save call and, on a SqlException, to its error
 * handler as the name mapper.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.BusinessEntities;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Holds no fields, so each call depends only on its arguments and one instance can be reused.
    /// </summary>
    internal class ClientContactUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ClientContact>
    {
        public ClientContactUpdateFactory()
        {
        }

        /// <summary>
        /// Every property, null or not, becomes a parameter, so an update command always carries
        /// the whole row. A property left null on the entity is sent without a value rather than
        /// being left out of the command. The command is returned unexecuted.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, ClientContact clientContact)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateClientContact");

            // The same HasValue or null test as on insert decides only whether the parameter gets
            // a value, never whether it is added.
            if (!clientContact.Active.HasValue)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, clientContact.Active);
            }

            // An empty string counts as a value and is sent as "", not as an absent value.
            if (clientContact.Attention == null)
            {
                db.AddInParameter(command, "attention", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "attention", DbType.String, clientContact.Attention);
            }

            // The row key is added with no null check, so whatever value the entity holds is sent.
            // An entity built by either row factory carries the key it was read with.
            db.AddInParameter(command, "clientContactID", DbType.Int32, clientContact.ClientContactID);
            // ClientID, like the key, bypasses the null check and is always sent.
            db.AddInParameter(command, "clientID", DbType.Int32, clientContact.ClientID);

            if (!clientContact.Copies.HasValue)
            {
                db.AddInParameter(command, "copies", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "copies", DbType.Int32, clientContact.Copies);
            }

            // CreatedBy and CreatedOn are sent on every update too, taken from the entity as it
            // currently stands.
            if (clientContact.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, clientContact.CreatedBy);
            }

            if (!clientContact.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, clientContact.CreatedOn);
            }

            // Flags is passed through as a raw Int32; no bits are interpreted here.
            if (!clientContact.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, clientContact.Flags);
            }

            if (clientContact.FirstName == null)
            {
                db.AddInParameter(command, "firstName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "firstName", DbType.String, clientContact.FirstName);
            }

            if (clientContact.LastName == null)
            {
                db.AddInParameter(command, "lastName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastName", DbType.String, clientContact.LastName);
            }

            if (clientContact.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, clientContact.LastUpdatedBy);
            }

            // Nothing here stamps the current time; LastUpdatedOn is sent only if the caller set
            // it on the entity.
            if (!clientContact.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, clientContact.LastUpdatedOn);
            }

            // LocationID is always sent with the entity's value, with no null branch.
            db.AddInParameter(command, "locationID", DbType.Int32, clientContact.LocationID);

            if (!clientContact.PrimaryAddressID.HasValue)
            {
                db.AddInParameter(command, "primaryAddressID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "primaryAddressID", DbType.Int32, clientContact.PrimaryAddressID);
            }

            if (clientContact.Title == null)
            {
                db.AddInParameter(command, "title", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "title", DbType.String, clientContact.Title);
            }

            if (clientContact.MiddleName == null)
            {
                db.AddInParameter(command, "middleName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "middleName", DbType.String, clientContact.MiddleName);
            }

            if (clientContact.BelongsTo == null)
            {
                db.AddInParameter(command, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "belongsTo", DbType.String, clientContact.BelongsTo);
            }

            if (clientContact.RecordID == null)
            {
                db.AddInParameter(command, "recordID", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "recordID", DbType.String, clientContact.RecordID);
            }

            if (clientContact.Gender == null)
            {
                db.AddInParameter(command, "gender", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "gender", DbType.String, clientContact.Gender);
            }

            if (!clientContact.ClientContactTypeID.HasValue)
            {
                db.AddInParameter(command, "clientContactTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "clientContactTypeID", DbType.Int32, clientContact.ClientContactTypeID);
            }

            // Only builds the command; opening a connection and executing are left to the caller.
            return command;
        }

        /// <summary>
        /// Same case-sensitive lookup as the insert factory's, plus 'clientContactID', which this
        /// command sends as an input and so can appear in a validation error.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // "vendorID" is mapped though no such parameter is sent.
            switch (dbParameter)
            {
                case "active":
                    return "Active";

                case "attention":
                    return "Attention";

                // 'clientContactID' maps to 'ClientContactID', the property that carries the row
                // key.
                case "clientContactID":
                    return "ClientContactID";

                case "clientID":
                    return "ClientID";

                case "copies":
                    return "Copies";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                case "flags":
                    return "Flags";

                case "firstName":
                    return "FirstName";

                case "lastName":
                    return "LastName";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "locationID":
                    return "LocationID";

                case "primaryAddressID":
                    return "PrimaryAddressID";

                case "title":
                    return "Title";

                case "middleName":
                    return "MiddleName";

                case "belongsTo":
                    return "BelongsTo";

                case "recordID":
                    return "RecordID";

                case "gender":
                    return "Gender";

                case "vendorID":
                    return "VendorID";

                case "clientContactTypeID":
                    return "ClientContactTypeID";

                default:
                    // An unrecognised name throws ArgumentException, with the unknown name as
                    // ParamName, which escapes the repository's handler in place of a validation
                    // exception.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
