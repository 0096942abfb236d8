/*
 * Builds the command for the GetAddressSearch stored procedure from a GetAddressSearchIdentity,
 * and maps its parameter names for error reporting. AddressRepository.GetAddressSearch passes this
 * factory and the identity to the generic Find, together with the same GetAllFromAddressFactory
 * that the unfiltered GetAllFromAddress uses.
 */
using System;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents GetAddressSearch stored procedure
    /// </summary>
    internal sealed class GetAddressSearchSelectionFactory : ISelectionFactory<GetAddressSearchIdentity>
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Constructs the database command object
        /// </summary>
        /// <param name="db">Database</param>
        /// <returns>Database command</returns>
        public DbCommand ConstructSelectCommand(Database db, GetAddressSearchIdentity domainObject)
        {
            // Unlike the update and insert factories, each criterion is added directly, with no
            // null branch. Unset criteria are therefore handed over as null values.
            DbCommand command = db.GetStoredProcCommand("GetAddressSearch");

            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(command, "clientZigNo", DbType.Int32, domainObject.ClientZigNo);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "clientContactID", DbType.Int32, domainObject.ClientContactID);
            db.AddInParameter(command, "addressFlags", DbType.Int32, domainObject.AddressFlags);
            db.AddInParameter(command, "addressFlagsOperator", DbType.Int32, domainObject.AddressFlagsOperator);
            // Paging values go through untouched. For example, CurrentPage 3 with PageSize 20
            // reaches the procedure as 3 and 20.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "addressID", DbType.Int32, domainObject.AddressID);
            db.AddInParameter(command, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(command, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(command, "addressLine1", DbType.String, domainObject.AddressLine1);
            db.AddInParameter(command, "addressLine2", DbType.String, domainObject.AddressLine2);
            db.AddInParameter(command, "addressLine3", DbType.String, domainObject.AddressLine3);
            db.AddInParameter(command, "city", DbType.String, domainObject.City);
            db.AddInParameter(command, "state", DbType.String, domainObject.State);
            db.AddInParameter(command, "postalCode", DbType.String, domainObject.PostalCode);
            // sortBy travels as a parameter value of a stored-procedure call and is not joined
            // into SQL text here.
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Used by the repository's validation-error handling. Most keys return the same camel-case
        /// name. postalCode, state, belongsTo, recordID and longitude return a capitalized name
        /// instead.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "active";
                case "clientID":
                    return "clientID";
                case "clientZigNo":
                    return "clientZigNo";
                case "locationID":
                    return "locationID";
                case "clientContactID":
                    return "clientContactID";
                case "addressFlags":
                    return "addressFlags";
                case "addressFlagsOperator":
                    return "addressFlagsOperator";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "addressLine1":
                    return "addressLine1";
                case "addressLine2":
                    return "addressLine2";
                case "addressLine3":
                    return "addressLine3";
                case "city":
                    return "city";
                case "postalCode":
                    return "PostalCode";
                case "state":
                    return "State";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "Latitude":
                    return "Latitude";
                case "longitude":
                    return "Longitude";
                // An unlisted name or null throws ArgumentException. That exception then leaves
                // the repository's handler instead of a validation exception.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
