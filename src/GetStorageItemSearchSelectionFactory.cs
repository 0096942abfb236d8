/*
 * Builds the GetStorageItemSearch stored procedure command from a GetStorageItemSearchIdentity. It
 * also maps the camel-case parameter names back to the identity's property names.
 * ConstructSelectCommand adds one input parameter per search field, passing each property straight
 * through with no null check or range validation. The mapper compares names case-sensitively and
 * throws ArgumentException for any name it has no case for.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents GetStorageItemSearchSelectionFactory
    /// </summary>
    sealed class GetStorageItemSearchSelectionFactory : ISelectionFactory<GetStorageItemSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// ConstructSelectCommand constructs Select Command.
        /// </summary>
        /// <param name="db">db as a Database.</param>
        /// <param name="domainObject">domainObject as a GetStorageItemSearchIdentity.</param>
        /// <returns>Returns DbCommand</returns>
        public DbCommand ConstructSelectCommand(Database db, GetStorageItemSearchIdentity domainObject)
        {
            // The command is only built, not executed. Running it and reading its results is left
            // to the caller.
            DbCommand selectUserCommand = db.GetStoredProcCommand("GetStorageItemSearch");
            // No null check is made, so a null StorageItemID is handed to AddInParameter as the
            // value itself. What that means as a filter is up to the stored procedure.
            db.AddInParameter(selectUserCommand, "storageItemID", DbType.Int32, domainObject.StorageItemID);
            db.AddInParameter(selectUserCommand, "storageItemName", DbType.String, domainObject.StorageItemName);
            db.AddInParameter(selectUserCommand, "storageItemTemplateID", DbType.Int32, domainObject.StorageItemTemplateID);
            db.AddInParameter(selectUserCommand, "parentStorageItemID", DbType.Int32, domainObject.ParentStorageItemID);
            // Active is a nullable bool passed with DbType.Boolean. Null, true and false all reach
            // the procedure.
            db.AddInParameter(selectUserCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(selectUserCommand, "statusID", DbType.Int32, domainObject.StatusID);
            db.AddInParameter(selectUserCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(selectUserCommand, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(selectUserCommand, "storageMaterialTypeID", DbType.Int32, domainObject.StorageMaterialTypeID);
            // Flags and FlagsOperator are passed as two independent integers. How they combine is
            // decided in the procedure, not here.
            db.AddInParameter(selectUserCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(selectUserCommand, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
            // The location list travels as one String parameter. Whatever separator the text uses
            // must be one the procedure understands.
            db.AddInParameter(selectUserCommand, "multipleLocationIDs", DbType.String, domainObject.MultipleLocationIDs);
            // Paging values are not checked. A zero, negative or null page number or page size
            // reaches the procedure unchanged.
            db.AddInParameter(selectUserCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(selectUserCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(selectUserCommand, "sortBy", DbType.String, domainObject.SortBy);
            return selectUserCommand;
        }

        /// <summary>
        /// MapDbParameterToBusinessEntityProperty maps database parameter name to its corresponding business entity name.
        /// </summary>
        /// <param name="dbParameter">dbParameter as a string.</param>
        /// <returns>Returns string</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Exact string comparison: "storageItemID" returns "StorageItemID", but
            // "StorageItemID" or any other spelling falls to the default and throws.
            switch (dbParameter)
            {
                case "storageItemID":
                    return "StorageItemID";
                case "storageItemName":
                    return "StorageItemName";
                case "storageItemTemplateID":
                    return "StorageItemTemplateID";
                case "parentStorageItemID":
                    return "ParentStorageItemID";
                case "active":
                    return "Active";
                case "statusID":
                    return "StatusID";
                case "locationID":
                    return "LocationID";
                case "clientID":
                    return "ClientID";
                case "storageMaterialTypeID":
                    return "StorageMaterialTypeID";
                case "flags":
                    return "Flags";
                case "flagsOperator":
                    return "FlagsOperator";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // The bad name is passed as the ArgumentException's paramName argument. The
                // message comes from the InvalidParameterName resource.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
