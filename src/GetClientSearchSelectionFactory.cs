/*
 * Builds the GetClientSearch stored-procedure command from a GetClientSearchIdentity, adding one
 * typed input parameter for each identity property. It also provides a name mapper that returns
 * each parameter name it lists unchanged. ConstructSelectCommand only builds the command;
 * executing it and turning rows into objects is left to the caller. The mapper's list is kept by
 * hand, so a parameter added to the command is mapped only once it is also added to the switch.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and stateless, so one instance can build commands for any number of identities.
    /// </summary>
    sealed class GetClientSearchSelectionFactory : ISelectionFactory<GetClientSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetClientSearchSelectionFactory()
        {
        }

        /// <summary>
        /// domainObject must not be null. Every parameter reads one of its properties, so a null
        /// identity throws NullReferenceException at the first access.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetClientSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetClientSearch");

            // Parameter names are camelCase forms of the identity's property names. The DbType
            // sets how each value is sent, for example Boolean for active, Int32 for IDs and
            // flags, and String for text.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(dbCommand, "clientFlags", DbType.Int32, domainObject.ClientFlags);
            // Each flags value and its operator are sent as two separate Int32 parameters and are
            // never combined here.
            db.AddInParameter(dbCommand, "clientFlagsOperator", DbType.Int32, domainObject.ClientFlagsOperator);
            db.AddInParameter(dbCommand, "clientName", DbType.String, domainObject.ClientName);
            // The value comes from the identity's LocationID property; the database parameter is
            // locationID.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "clientZigNo", DbType.Int32, domainObject.ClientZigNo);
            db.AddInParameter(dbCommand, "clientContactID", DbType.Int32, domainObject.ClientContactID);
            db.AddInParameter(dbCommand, "firstName", DbType.String, domainObject.FirstName);
            db.AddInParameter(dbCommand, "lastName", DbType.String, domainObject.LastName);
            db.AddInParameter(dbCommand, "attention", DbType.String, domainObject.Attention);
            db.AddInParameter(dbCommand, "clientContactFlags", DbType.Int32, domainObject.ClientContactFlags);
            db.AddInParameter(dbCommand, "clientContactFlagsOperator", DbType.Int32, domainObject.ClientContactFlagsOperator);
            db.AddInParameter(dbCommand, "phoneEmailID", DbType.Int32, domainObject.PhoneEmailID);
            db.AddInParameter(dbCommand, "phoneEmailTypeID", DbType.Int32, domainObject.PhoneEmailTypeID);
            db.AddInParameter(dbCommand, "phoneEmailName", DbType.String, domainObject.PhoneEmailName);
            db.AddInParameter(dbCommand, "extension", DbType.String, domainObject.Extension);
            db.AddInParameter(dbCommand, "phoneEmailFlags", DbType.Int32, domainObject.PhoneEmailFlags);
            db.AddInParameter(dbCommand, "phoneEmailFlagsOperator", DbType.Int32, domainObject.PhoneEmailFlagsOperator);
            db.AddInParameter(dbCommand, "addressID", DbType.Int32, domainObject.AddressID);
            db.AddInParameter(dbCommand, "addressLine1", DbType.String, domainObject.AddressLine1);
            db.AddInParameter(dbCommand, "addressLine2", DbType.String, domainObject.AddressLine2);
            db.AddInParameter(dbCommand, "addressLine3", DbType.String, domainObject.AddressLine3);
            db.AddInParameter(dbCommand, "addressFlags", DbType.Int32, domainObject.AddressFlags);
            db.AddInParameter(dbCommand, "addressFlagsOperator", DbType.Int32, domainObject.AddressFlagsOperator);
            db.AddInParameter(dbCommand, "city", DbType.String, domainObject.City);
            db.AddInParameter(dbCommand, "state", DbType.String, domainObject.State);
            db.AddInParameter(dbCommand, "postalCode", DbType.String, domainObject.PostalCode);
            // Paging and sort values are passed as given, with no check for null, zero or negative
            // numbers.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            // multipleLocationIDs is sent as a single String parameter alongside the Int32
            // locationID. Any list format inside the string is left to the procedure.
            db.AddInParameter(dbCommand, "multipleLocationIDs", DbType.String, domainObject.MultipleLocationIDs);

            db.AddInParameter(dbCommand, "clientFlexNo", DbType.String, domainObject.ClientFlexNo);

            // Returned without being executed; the caller runs and disposes the command.
            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Implementation

        /// <summary>
        /// Works as a lookup list: any name found in the switch is returned unchanged, so for the
        /// names it knows this mapping is an identity.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active": return "active";
                case "clientID": return "clientID";
                case "clientFlags": return "clientFlags";
                case "clientFlagsOperator": return "clientFlagsOperator";
                case "clientName": return "clientName";
                case "locationID": return "locationID";
                case "clientZigNo": return "clientZigNo";
                case "clientContactID": return "clientContactID";
                case "clientContactFlagsOperator": return "clientContactFlagsOperator";
                case "lastName": return "lastName";
                case "attention": return "attention";
                case "clientContactFlags": return "clientContactFlags";
                case "phoneEmailID": return "phoneEmailID";
                case "phoneEmailTypeID": return "phoneEmailTypeID";
                case "phoneEmailName": return "phoneEmailName";
                case "extension": return "extension";
                case "phoneEmailFlags": return "phoneEmailFlags";
                case "phoneEmailFlagsOperator": return "phoneEmailFlagsOperator";
                case "addressID": return "addressID";
                case "addressLine1": return "addressLine1";
                case "addressLine2": return "addressLine2";
                case "addressLine3": return "addressLine3";
                case "addressFlags": return "addressFlags";
                case "addressFlagsOperator": return "addressFlagsOperator";
                case "city": return "city";
                case "state": return "state";
                case "postalCode": return "postalCode";
                case "currentPage": return "currentPage";
                case "pageSize": return "pageSize";
                case "sortBy": return "sortBy";
                case "multipleLocationIDs": return "multipleLocationIDs";

                case "taxcode": return "taxcode";
            }
            // Any name not listed throws ArgumentException, with dbParameter as the parameter
            // name. The match is case-sensitive, so ClientID throws while clientID is accepted.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
