using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using System.Globalization;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Handles construction of update command for ClientContactToPhoneEmail objects.
    /// </summary>
    internal class ClientContactToPhoneEmailUpdateFactory : IUpdateFactory<ClientContactToPhoneEmail>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ClientContactToPhoneEmailUpdateFactory()
            : base()
        {
        }

        /// <summary>
        /// Gets a command used to update a ClientContactToPhoneEmail.
        /// </summary>
        /// <param name="db">db reference</param>
        /// <param name="clientContactToPhoneEmail">ClientContactToPhoneEmail instance</param>
        /// <returns>Command representing an update operation.</returns>
        public DbCommand ConstructUpdateCommand(Database db, ClientContactToPhoneEmail clientContactToPhoneEmail)
        {
            // The stored procedure receives all three identifiers; none is treated as an output,
            // so the caller must already hold the link's ContactToPhoneEmailID.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateClientContactToPhoneEmail");

            db.AddInParameter(dbCommand, "clientContactID", DbType.Int32, clientContactToPhoneEmail.ClientContactID);

            db.AddInParameter(dbCommand, "contactToPhoneEmailID", DbType.Int32, clientContactToPhoneEmail.ContactToPhoneEmailID);

            db.AddInParameter(dbCommand, "phoneEmailID", DbType.Int32, clientContactToPhoneEmail.PhoneEmailID);

            return dbCommand;
        }

        #region IDbNameMapper Members

        /// <summary>
        /// Maps database to business entities.
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns>Name of the property in the ClientContactToPhoneEmail business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // When the procedure reports a validation error, its text starts with a parameter name
            // before the colon. These cases turn that name into the entity property, so each one
            // must match a parameter added above, letter case included.
            switch (dbParameter)
            {
                case "clientContactID":
                    return "ClientContactID";
                case "contactToPhoneEmailID":
                    return "ContactToPhoneEmailID";
                case "phoneEmailID":
                    return "PhoneEmailID";
                // A name outside the three parameters sent to the procedure ends up here. The
                // resulting ArgumentException takes the place of the validation error that would
                // otherwise be raised.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
