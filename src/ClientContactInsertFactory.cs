/*
 * Builds the stored-procedure command that inserts one client contact, reads the generated key
 * back into the entity, and translates the procedure's parameter names into entity property names.
 * ConstructInsertCommand binds each entity field to a named input parameter and registers an Int32
 * output parameter. After that command has been executed, SetNewID reads the same output parameter
 * and stores it on the entity, so both methods must use the same name, 'clientContactID'.
 * MapDbParameterToBusinessEntityProperty is the lookup the repository's error handler uses to
 * report a database validation error against the property it concerns. The class holds no state,
 * so one instance can serve any number of inserts.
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
    /// Implements both the insert contract and the name-mapping contract so the repository can hand
    /// the same object to its insert call and, on failure, to its error handler.
    /// </summary>
    internal sealed class ClientContactInsertFactory: IDbToBusinessEntityNameMapper, IInsertFactory<ClientContact>
    {
        public ClientContactInsertFactory()
        {
        }

        /// <summary>
        /// Every input parameter is added whether or not its property has a value, so the procedure
        /// always receives the full parameter set. A null property takes the overload that supplies
        /// no value, and a present one passes the value. The entity's ClientContactID is not sent;
        /// the new key comes back through the output parameter added last. The command is only
        /// built here, not executed.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ClientContact clientContact)
        {
            // Parameters below are attached to this command by name, so each name must match a
            // parameter the procedure declares.
            DbCommand command = db.GetStoredProcCommand("InsertClientContact");

            // Nullable value-type properties are tested with HasValue and string properties with a
            // null comparison. Either way the parameter is added, and only whether it carries a
            // value differs.
            if (!clientContact.Active.HasValue)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                // Passing the nullable itself rather than .Value is enough here: HasValue was just
                // checked, and boxing a nullable that has a value yields the underlying bool.
                db.AddInParameter(command, "active", DbType.Boolean, clientContact.Active);
            }

            // An empty string is not null, so "" is sent as a real value rather than taking the
            // no-value branch.
            if (clientContact.Attention == null)
            {
                db.AddInParameter(command, "attention", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "attention", DbType.String, clientContact.Attention);
            }

            // ClientID has no null check, so whatever value the entity holds is always sent.
            db.AddInParameter(command, "clientID", DbType.Int32, clientContact.ClientID);

            if (!clientContact.Copies.HasValue)
            {
                db.AddInParameter(command, "copies", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "copies", DbType.Int32, clientContact.Copies);
            }

            if (clientContact.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, clientContact.CreatedBy);
            }

            // Nothing here stamps the current time. CreatedOn and LastUpdatedOn come from the
            // entity as-is, and a missing value is sent with no value.
            if (!clientContact.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, clientContact.CreatedOn);
            }

            // Flags is passed through as a raw Int32; no bits are examined or combined here.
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

            if (!clientContact.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, clientContact.LastUpdatedOn);
            }

            // LocationID, like ClientID, bypasses the null check and is always sent with the
            // entity's value.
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

            // Size 4 is the byte width of an Int32. SetNewID reads this parameter by the same
            // name, so renaming one without the other breaks key retrieval.
            db.AddOutParameter(command, "clientContactID", DbType.Int32, 4);

            return command;
        }

        /// <summary>
        /// Runs only after the insert command has executed, because before execution the output
        /// parameter holds no result. A value that is not a boxed int, such as a database null,
        /// makes the cast below throw.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ClientContact clientContact)
        {
            var temp = (int)db.GetParameterValue(command, "clientContactID");
            // Writes the key onto the same instance the caller supplied, so the caller sees the
            // new ID without any return value.
            clientContact.ClientContactID = temp;
        }

        /// <summary>
        /// The lookup is case-sensitive. 'primaryAddressID' maps to 'PrimaryAddressID', but
        /// 'PrimaryAddressID' itself matches no case and falls to the default.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every parameter sent by the insert command has a case here.
            switch (dbParameter)
            {
                case "active":
                    return "Active";

                case "attention":
                    return "Attention";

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

                case "clientContactTypeID":
                    return "ClientContactTypeID";

                // Any unknown name throws ArgumentException, with the formatted resource text as
                // its message and the unknown name as its ParamName. This includes
                // 'clientContactID', which this command uses only as output.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
