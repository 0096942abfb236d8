/*
 * Builds the GetClientContactSearch stored-procedure command from a search identity, copying each
 * filter, sort and paging value into a named input parameter. Unlike the insert factories, no null
 * check is made: each identity value is passed straight to AddInParameter, so which values
 * restrict the search is left to the procedure. The name mapper lets a validation error that names
 * a listed parameter be reported against a property, and throws ArgumentException for names it
 * does not list.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetClientContactSearchSelectionFactory
    /// <summary>
    /// Selection factory for the object.
    /// This class creates database command wrappers for retrieving objects.
    /// The input to each method is a fully filled out domain object.
    /// </summary>
    /// 
    internal sealed class GetClientContactSearchSelectionFactory : ISelectionFactory<GetClientContactSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Get the procedure that will select the objects based on the identity passed.
        /// Attach all parameters to the
        /// command wrapper.
        /// </summary> 
        public DbCommand ConstructSelectCommand(Database db, GetClientContactSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetClientContactSearch");
            // The Int32 group holds keys, flags and paging. flags carries ClientContactFlags and
            // flagsOperator carries ClientContactFlagsOperator; how the two combine is up to the
            // procedure.
            db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(cmd, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(cmd, "clientZigNo", DbType.Int32, domainObject.ClientZigNo);
            db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.ClientContactFlags);
            db.AddInParameter(cmd, "flagsOperator", DbType.Int32, domainObject.ClientContactFlagsOperator);
            db.AddInParameter(cmd, "addressID", DbType.Int32, domainObject.AddressID);
            // currentPage and pageSize are passed as given; nothing here checks that pageSize is
            // positive or that currentPage is in range, so those bounds are the procedure's
            // concern.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "copies", DbType.Int32, domainObject.Copies);

            // The String group holds names, address parts and the sort key. sortBy is sent as
            // plain text, so which values it accepts depends on the procedure.
            db.AddInParameter(cmd, "clientName", DbType.String, domainObject.ClientName);
            db.AddInParameter(cmd, "firstName", DbType.String, domainObject.FirstName);
            db.AddInParameter(cmd, "lastName", DbType.String, domainObject.LastName);
            db.AddInParameter(cmd, "attention", DbType.String, domainObject.Attention);
            db.AddInParameter(cmd, "addressLine1", DbType.String, domainObject.AddressLine1);
            db.AddInParameter(cmd, "addressLine2", DbType.String, domainObject.AddressLine2);
            db.AddInParameter(cmd, "addressLine3", DbType.String, domainObject.AddressLine3);
            db.AddInParameter(cmd, "city", DbType.String, domainObject.City);
            db.AddInParameter(cmd, "state", DbType.String, domainObject.State);
            db.AddInParameter(cmd, "postalCode", DbType.String, domainObject.PostalCode);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(cmd, "title", DbType.String, domainObject.Title);
            db.AddInParameter(cmd, "middleName", DbType.String, domainObject.MiddleName);
            db.AddInParameter(cmd, "belongsTo", DbType.String, domainObject.BelongsTo);
            // recordID is typed String here, so the procedure receives the identity's RecordID as
            // text.
            db.AddInParameter(cmd, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(cmd, "gender", DbType.String, domainObject.Gender);

            db.AddInParameter(cmd, "clientContactTypeID", DbType.Int32, domainObject.ClientContactTypeID);

            // multipleClientIDs and multipleLocationIDs are passed as single strings rather than as
            // lists, so any splitting of the IDs is done by the procedure.
            db.AddInParameter(cmd, "multipleClientIDs", DbType.String, domainObject.MultipleClientIDs);
            db.AddInParameter(cmd, "multipleLocationIDs", DbType.String, domainObject.MultipleLocationIDs);
            // The command is returned unexecuted with all 29 input parameters attached; the caller
            // executes it and reads the rows.
            return cmd;
        }

        /// <summary>
        /// Returns the mapped Busienss entities for the DB objects
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Keys are matched exactly, case included. The ones ending in Field map to the same
            // name with a capital first letter, e.g. activeField gives ActiveField, while
            // firstName, lastName, title, middleName, belongsTo, recordID, gender and
            // clientContactTypeID map to their capitalized forms.
            switch (dbParameter)
            {
                case "activeField":
                    return "ActiveField";
                case "attentionField":
                    return "AttentionField";
                case "firstName":
                    return "FirstName";
                case "lastName":
                    return "LastName";
                case "clientContactIDField":
                    return "ClientContactIDField";
                case "clientIDField":
                    return "ClientIDField";
                case "copiesField":
                    return "CopiesField";
                case "createdByField":
                    return "CreatedByField";
                case "createdOnField":
                    return "CreatedOnField";
                case "flagsField":
                    return "FlagsField";
                case "lastUpdatedByField":
                    return "LastUpdatedByField";
                case "lastUpdatedOnField":
                    return "LastUpdatedOnField";
                case "locationIDField":
                    return "LocationIDField";
                case "primaryAddressIDField":
                    return "PrimaryAddressIDField";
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
                default:
                    // Any other name, including null, throws ArgumentException whose ParamName is
                    // the name passed in.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

        }

    }

    #endregion
}
