/*
 * Builds stored procedure commands and maps result rows for two kinds of record. For dynamic field
 * template types it covers update, list-all, fetch by ID and paged search. For dynamic field
 * templates it covers insert and delete, and exposes a public repository. Selection, insert,
 * update and delete factories each build a DbCommand from a Database plus an entity, ID or
 * identity by adding named parameters. Domain object factories turn the current data reader row
 * into a new entity by reading columns by name. Repository methods hand these factories to the
 * base Repository calls and send every SqlException to HandleSqlException. That handler uses the
 * factory's name mapper to turn a parameter named in a validation error into an entity property
 * name.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Update Options that have appropriate DataAccess.BusinessAction
    /// DataAccess factory classes for DynamicFieldTemplateType.
    /// </summary>
    internal class DynamicFieldTemplateTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<DynamicFieldTemplateType>
    {
        #region IUpdateFactory Members

        /// <summary>
        /// Constructs update command for the DynamicFieldTemplateType object.
        /// </summary>
        /// <param name="db">The database in which updated to carried out.</param>
        /// <param name="dynamicFieldTemplateType">DynamicFieldTemplateType object whose properties are to be updated.</param>
        /// <returns>The database command to be excuted thet will update the required DynamicFieldTemplateType object in the database.</returns>
        public DbCommand ConstructUpdateCommand(Database db, DynamicFieldTemplateType dynamicFieldTemplateType)
        {
            // Parameter names added below must match the stored procedure's declared parameter
            // names. They are also the keys MapDbParameterToBusinessEntityProperty accepts when a
            // validation error names one of them.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateDynamicFieldTemplateType");
            // For each reference or nullable property, a null or empty value takes the overload
            // that declares the parameter with no value supplied. A set value is passed through
            // unchanged, so every parameter is declared either way.
            if (dynamicFieldTemplateType.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, dynamicFieldTemplateType.CreatedBy);
            }

            // The nullable DateTime is tested with HasValue rather than compared to null, but the
            // two branches work the same way as the string case above.
            if (!dynamicFieldTemplateType.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, dynamicFieldTemplateType.CreatedOn);
            }

            // The ID is passed without a null check. It identifies the row the stored procedure
            // updates, so a wrong or zero ID updates a different row or none at all.
            db.AddInParameter(dbCommand, "dynamicFieldTemplateTypeID", DbType.Int32, dynamicFieldTemplateType.DynamicFieldTemplateTypeID);
            if (dynamicFieldTemplateType.DynamicFieldTemplateTypeName == null)
            {
                db.AddInParameter(dbCommand, "dynamicFieldTemplateTypeName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "dynamicFieldTemplateTypeName", DbType.String, dynamicFieldTemplateType.DynamicFieldTemplateTypeName);
            }

            if (!dynamicFieldTemplateType.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, dynamicFieldTemplateType.Flags);
            }

            if (dynamicFieldTemplateType.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, dynamicFieldTemplateType.LastUpdatedBy);
            }

            if (!dynamicFieldTemplateType.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, dynamicFieldTemplateType.LastUpdatedOn);
            }

            // LocationID is also passed straight through, like the ID, with no branch for a
            // missing value.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, dynamicFieldTemplateType.LocationID);
            return dbCommand;
        }

        /// <summary>
        /// Turns a stored procedure parameter name back into the entity property name, for example
        /// "flags" to "Flags". HandleSqlException calls it when the database reports a validation
        /// error against one of the parameters above.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "dynamicFieldTemplateTypeID": return "DynamicFieldTemplateTypeID";
                case "dynamicFieldTemplateTypeName": return "DynamicFieldTemplateTypeName";
                case "flags": return "Flags";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "locationID": return "LocationID";
                // Any name not listed, including a wrong-case spelling such as "Flags", throws
                // ArgumentException with dbParameter as the parameter name. A validation error on
                // an unknown parameter therefore surfaces as this exception rather than as a
                // repository validation exception.
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

    /// <summary>
    /// GetAll Options that have appropriate DataAccess.BusinessAction
    /// DataAccess factory classes for DynamicFieldTemplateType.
    /// </summary>
    internal class GetAllFromDynamicFieldTemplateTypeFactory : IDomainObjectFactory<DynamicFieldTemplateType>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Constructs DynamicFieldTemplateType object.
        /// </summary>
        /// <param name="reader">Reader to be -searched for the required DynamicFieldTemplateType object from the database.</param>
        /// <returns>The DynamicFieldTemplateType object, which is constructed from the reader object read in.</returns>
        public DynamicFieldTemplateType Construct(IDataReader reader)
        {
            // Called once for each row of the list-all result. It builds a fresh entity so that no
            // values carry over between rows.
            var dynamicFieldTemplateType = new DynamicFieldTemplateType();
            // GetOrdinal looks the column up by name, so column order in the result set does not
            // matter. A missing column throws IndexOutOfRangeException, as the IDataReader
            // contract specifies.
            var createdByIndex = reader.GetOrdinal("CreatedBy");

            // A database NULL skips the assignment, which leaves the property at whatever the new
            // entity holds by default. Every column below follows the same rule.
            if (!reader.IsDBNull(createdByIndex))
            {
                dynamicFieldTemplateType.CreatedBy = reader.GetString(createdByIndex);
            }

            var createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                dynamicFieldTemplateType.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            var dynamicFieldTemplateTypeIDIndex = reader.GetOrdinal("DynamicFieldTemplateTypeID");
            if (!reader.IsDBNull(dynamicFieldTemplateTypeIDIndex))
            {
                dynamicFieldTemplateType.DynamicFieldTemplateTypeID = reader.GetInt32(dynamicFieldTemplateTypeIDIndex);
            }

            var dynamicFieldTemplateTypeNameIndex = reader.GetOrdinal("DynamicFieldTemplateTypeName");
            if (!reader.IsDBNull(dynamicFieldTemplateTypeNameIndex))
            {
                dynamicFieldTemplateType.DynamicFieldTemplateTypeName = reader.GetString(dynamicFieldTemplateTypeNameIndex);
            }

            var flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
            {
                dynamicFieldTemplateType.Flags = reader.GetInt32(flagsIndex);
            }

            var lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                dynamicFieldTemplateType.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

            var lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                dynamicFieldTemplateType.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }

            var locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
            {
                dynamicFieldTemplateType.LocationID = reader.GetInt32(locationIDIndex);
            }

            // The reader is not advanced here. Moving to the next row is left to the caller that
            // iterates the result.
            return dynamicFieldTemplateType;
        }

        #endregion
    }

    /// <summary>
    /// GetAll Options that have appropriate DataAccess.BusinessAction
    /// DataAccess factory classes for DynamicFieldTemplateType.
    /// </summary>
    internal sealed class GetAllFromDynamicFieldTemplateTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// The identity argument is ignored, because the list-all procedure takes no parameters.
        /// Any NullableIdentity, including a freshly constructed one, gives the same command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromDynamicFieldTemplateType");
        }

        /// <summary>
        /// The command declares no parameters, so no database parameter name is valid. Every call
        /// throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }

    /// <summary>
    /// GetOne Options that have appropriate DataAccess.BusinessAction
    /// DataAccess factory classes for DynamicFieldTemplateType.
    /// </summary>
    internal sealed class GetDynamicFieldTemplateTypeByDynamicFieldTemplateTypeIDFactory : IDomainObjectFactory<DynamicFieldTemplateType>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Constructs DynamicFieldTemplateType object.
        /// </summary>
        /// <param name="reader">Reader to be -searched for the required DynamicFieldTemplateType object from the database.</param>
        /// <returns>The DynamicFieldTemplateType object, which is constructed from the reader object read in.</returns>
        public DynamicFieldTemplateType Construct(IDataReader reader)
        {
            // Row mapping for the fetch-by-ID result reads the same eight columns, with the same
            // NULL handling, as the list-all factory.
            var dynamicFieldTemplateType = new DynamicFieldTemplateType();

            // Each column needs its own GetOrdinal call. A column absent from the procedure's
            // result throws before any entity is returned.
            var createdByIndex = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByIndex))
            {
                dynamicFieldTemplateType.CreatedBy = reader.GetString(createdByIndex);
            }

            var createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                dynamicFieldTemplateType.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            var dynamicFieldTemplateTypeIDIndex = reader.GetOrdinal("DynamicFieldTemplateTypeID");
            if (!reader.IsDBNull(dynamicFieldTemplateTypeIDIndex))
            {
                dynamicFieldTemplateType.DynamicFieldTemplateTypeID = reader.GetInt32(dynamicFieldTemplateTypeIDIndex);
            }

            var dynamicFieldTemplateTypeNameIndex = reader.GetOrdinal("DynamicFieldTemplateTypeName");
            if (!reader.IsDBNull(dynamicFieldTemplateTypeNameIndex))
            {
                dynamicFieldTemplateType.DynamicFieldTemplateTypeName = reader.GetString(dynamicFieldTemplateTypeNameIndex);
            }

            var flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
            {
                dynamicFieldTemplateType.Flags = reader.GetInt32(flagsIndex);
            }

            var lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                dynamicFieldTemplateType.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

            var lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                dynamicFieldTemplateType.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }

            var locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
            {
                dynamicFieldTemplateType.LocationID = reader.GetInt32(locationIDIndex);
            }

            // A single call maps a single row. Whether zero or several rows come back is settled
            // by the code that drives the reader.
            return dynamicFieldTemplateType;
        }

        #endregion
    }

    /// <summary>
    /// GetOne Options that have appropriate DataAccess.BusinessAction
    /// DataAccess factory classes for DynamicFieldTemplateType.
    /// </summary>
    internal sealed class GetDynamicFieldTemplateTypeByDynamicFieldTemplateTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Builds the fetch command from a plain int. There is no null case, and a nonexistent ID
        /// simply produces an empty result.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int dynamicFieldTemplateTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetDynamicFieldTemplateTypeByDynamicFieldTemplateTypeID");

            // The name "dynamicFieldTemplateTypeID" must match both the stored procedure parameter
            // and the string tested in the mapper below.
            db.AddInParameter(dbCommand, "dynamicFieldTemplateTypeID", DbType.Int32, dynamicFieldTemplateTypeID);
            return dbCommand;
        }

        /// <summary>
        /// Only the one parameter added above is recognised. Its returned text keeps the lower-case
        /// first letter exactly as written.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "dynamicFieldTemplateTypeID")
            {
                return "dynamicFieldTemplateTypeID";
            }
            else
            { throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter); }
        }

        #endregion
    }

    /// <summary>
    /// GetOneSearch Options that have appropriate DataAccess.BusinessAction
    /// DataAccess factory classes for DynamicFieldTemplateType.
    /// </summary>
    internal class GetDynamicFieldTemplateTypeSearchFactory : IDomainObjectFactory<DynamicFieldTemplateType>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Constructs DynamicFieldTemplateType object.
        /// </summary>
        /// <param name="reader">Reader to be -searched for the required DynamicFieldTemplateType object from the database.</param>
        /// <returns>The DynamicFieldTemplateType object, which is constructed from the reader object read in.</returns>
        public DynamicFieldTemplateType Construct(IDataReader reader)
        {
            // Maps one row of the paged search result. It differs from the other row factories
            // only in also reading the RCount column.
            var dynamicFieldTemplateType = new DynamicFieldTemplateType();
            // RCount is read first, and its GetOrdinal call is not guarded. A result set without
            // an RCount column fails here, so this factory only fits the search procedure's
            // output.
            var rCountIndex = reader.GetOrdinal("RCount");

            if (!reader.IsDBNull(rCountIndex))
            {
                // RCount is set only when the column is not NULL. A NULL leaves the new entity's
                // default in place.
                dynamicFieldTemplateType.RCount = reader.GetInt32(rCountIndex);
            }

            // From here on the columns and the NULL handling match the list-all and fetch-by-ID
            // factories.
            var createdByIndex = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByIndex))
            {
                dynamicFieldTemplateType.CreatedBy = reader.GetString(createdByIndex);
            }

            var createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                dynamicFieldTemplateType.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            var dynamicFieldTemplateTypeIDIndex = reader.GetOrdinal("DynamicFieldTemplateTypeID");
            if (!reader.IsDBNull(dynamicFieldTemplateTypeIDIndex))
            {
                dynamicFieldTemplateType.DynamicFieldTemplateTypeID = reader.GetInt32(dynamicFieldTemplateTypeIDIndex);
            }

            var dynamicFieldTemplateTypeNameIndex = reader.GetOrdinal("DynamicFieldTemplateTypeName");
            if (!reader.IsDBNull(dynamicFieldTemplateTypeNameIndex))
            {
                dynamicFieldTemplateType.DynamicFieldTemplateTypeName = reader.GetString(dynamicFieldTemplateTypeNameIndex);
            }

            var flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
            {
                dynamicFieldTemplateType.Flags = reader.GetInt32(flagsIndex);
            }

            var lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                dynamicFieldTemplateType.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

            var lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                dynamicFieldTemplateType.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }

            var locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
            {
                dynamicFieldTemplateType.LocationID = reader.GetInt32(locationIDIndex);
            }

            // The caller collects one entity per row. Each entity carries the RCount value read
            // from its own row.
            return dynamicFieldTemplateType;
        }

        #endregion
    }

    /// <summary>
    /// GetOneSearch Identity used with GetDynamicFieldTemplateTypeSearch Factories.
    /// </summary>
    internal class GetDynamicFieldTemplateTypeSearchIdentity
    {
        /// <summary>
        /// Identity GetDynamicFieldTemplateTypeSearchIdentity.
        /// </summary>
        /// <param name="dynamicFieldTemplateTypeID">Represents the dynamicFieldTemplateType DynamicFieldTemplateTypeID.</param>
        /// <param name="locationID">Represents the dynamicFieldTemplateType LocationID.</param>
        /// <param name="dynamicFieldTemplateTypeName">Represents the dynamicFieldTemplateName</param>
        /// <param name="currentPage">Current page of the recordset</param>
        /// <param name="pageSize">Page size of the recordset</param>
        /// <param name="sortBy">Sort by</param>
        public GetDynamicFieldTemplateTypeSearchIdentity(int? dynamicFieldTemplateTypeID, int? locationID, string dynamicFieldTemplateTypeName, int? currentPage, int? pageSize, string sortBy)
        {
            // Copies the arguments into the properties unchanged, with no validation. Null, zero
            // or negative paging values reach the stored procedure as given.
            DynamicFieldTemplateTypeID = dynamicFieldTemplateTypeID;
            LocationID = locationID;
            // The constructor argument dynamicFieldTemplateTypeName is stored in the property
            // DynamicFieldTemplateName. That property in turn feeds the "dynamicFieldTemplateName"
            // command parameter.
            DynamicFieldTemplateName = dynamicFieldTemplateTypeName;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// Gets or Sets DynamicFieldTemplateTypeID property.
        /// The identity DynamicFieldTemplateTypeID be equal to the DynamicFieldTemplateType DynamicFieldTemplateTypeID object property.
        /// </summary>
        public int? DynamicFieldTemplateTypeID { get; set; }

        /// <summary>
        /// Gets or Sets LocationID property.
        /// The identity LocationID be equal to the DynamicFieldTemplateType LocationID object property.
        /// </summary>
        public int? LocationID { get; set; }

        /// <summary>
        /// Gets or Sets DynamicFieldTemplateName property.
        /// The identity DynamicFieldTemplateName be equal to the DynamicFieldTemplateType DynamicFieldTemplateTypeName object property.
        /// </summary>
        public String DynamicFieldTemplateName { get; set; }

        /// <summary>
        /// Gets or Sets CurrentPage property.
        /// The recordset page currently in
        /// </summary>
        public int? CurrentPage { get; set; }

        /// <summary>
        /// Gets or Sets PageSize property.
        /// The recordset page size
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// Gets or Sets SortBy property.
        /// The recordset sorting
        /// </summary>
        public String SortBy { get; set; }
    }

    /// <summary>
    /// GetOneSearch Options that have appropriate DataAccess.BusinessAction
    /// DataAccess factory classes for DynamicFieldTemplateType.
    /// </summary>
    internal sealed class GetDynamicFieldTemplateTypeSearchSelectionFactory : ISelectionFactory<GetDynamicFieldTemplateTypeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Unlike the update factory, every search value is added directly, without a null branch.
        /// Nullable ints that are null and null strings are passed as the parameter value as they
        /// stand.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetDynamicFieldTemplateTypeSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetDynamicFieldTemplateTypeSearch");

            // Parameter order and names follow the identity's properties one for one. For example,
            // an identity built as (null, 3, "Soil", 1, 20, "Name") produces locationID 3,
            // dynamicFieldTemplateName "Soil", currentPage 1, pageSize 20 and sortBy "Name".
            db.AddInParameter(dbCommand, "dynamicFieldTemplateTypeID", DbType.Int32, domainObject.DynamicFieldTemplateTypeID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            // The parameter is named "dynamicFieldTemplateName" rather than after the type's name
            // property. The mapper's "dynamicFieldTemplateName" case must stay in step with it.
            db.AddInParameter(dbCommand, "dynamicFieldTemplateName", DbType.String, domainObject.DynamicFieldTemplateName);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        /// <summary>
        /// Maps search parameter names to identity property names for validation errors raised by
        /// the search procedure.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The six parameters added above each have a case. Any name without a case falls
            // through to the ArgumentException.
            switch (dbParameter)
            {
                case "dynamicFieldTemplateTypeID": return "DynamicFieldTemplateTypeID";
                case "locationID": return "LocationID";
                case "costItemCategoryID": return "CostItemCategoryID";
                case "dynamicFieldTemplateName": return "DynamicFieldTemplateName";
                case "currentPage": return "CurrentPage";
                case "pageSize": return "PageSize";
                case "sortBy": return "SortBy";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

    /// <summary>
    /// Delete Options that have appropriate DataAccess.BusinessAction
    /// DataAccess factory classes for DynamicFieldTemplate.
    /// </summary>
    internal sealed class DynamicFieldTemplateDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory Members

        /// <summary>
        /// Builds the delete command from the template ID alone. The stored procedure decides what
        /// happens when no row has that ID.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int dynamicFieldTemplateID)
        {
            // This factory works on dynamic field templates, not on the template types handled by
            // the factories above.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteDynamicFieldTemplate");

            db.AddInParameter(dbCommand, "dynamicFieldTemplateID", DbType.Int32, dynamicFieldTemplateID);
            return dbCommand;
        }

        /// <summary>
        /// Recognises only "dynamicFieldTemplateID", the one parameter the delete command declares.
        /// Any other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "dynamicFieldTemplateID")
            {
                return "dynamicFieldTemplateID";
            }
            else
            { throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter); }
        }

        #endregion
    }

    /// <summary>
    /// Insert Options that have appropriate DataAccess.BusinessAction
    /// DataAccess factory classes for DynamicFieldTemplate.
    /// </summary>
    internal sealed class DynamicFieldTemplateInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<DynamicFieldTemplate>
    {
        #region IInsertFactory Members

        /// <summary>
        /// Builds the insert command for a template, with one parameter per property. Strings and
        /// nullable values use the same null-or-value branching as the update factory.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, DynamicFieldTemplate dynamicFieldTemplate)
        {
            // The stored procedure's parameter names must match each string below, and the mapper
            // at the end of this class must list them so validation errors can be translated.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertDynamicFieldTemplate");
            // A null BelongsTo declares the parameter without a value. The same pattern repeats
            // for Caption, CreatedBy, DefaultValue, FieldName, LastUpdatedBy and GroupName.
            if (dynamicFieldTemplate.BelongsTo == null)
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, dynamicFieldTemplate.BelongsTo);
            }

            if (dynamicFieldTemplate.Caption == null)
            {
                db.AddInParameter(dbCommand, "caption", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "caption", DbType.String, dynamicFieldTemplate.Caption);
            }

            if (dynamicFieldTemplate.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, dynamicFieldTemplate.CreatedBy);
            }

            if (!dynamicFieldTemplate.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, dynamicFieldTemplate.CreatedOn);
            }

            // DataType, DynamicFieldTemplateTypeID, EntryType and LocationID are passed directly,
            // with no missing-value branch.
            db.AddInParameter(dbCommand, "dataType", DbType.Int32, dynamicFieldTemplate.DataType);
            if (dynamicFieldTemplate.DefaultValue == null)
            {
                db.AddInParameter(dbCommand, "defaultValue", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "defaultValue", DbType.String, dynamicFieldTemplate.DefaultValue);
            }

            if (!dynamicFieldTemplate.Display.HasValue)
            {
                db.AddInParameter(dbCommand, "display", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "display", DbType.Boolean, dynamicFieldTemplate.Display);
            }

            // The ID is declared as an output parameter, so the stored procedure fills it in with
            // the new row's ID. SetNewID reads it back after the command has run.
            db.AddOutParameter(dbCommand, "dynamicFieldTemplateID", DbType.Int32, dynamicFieldTemplate.DynamicFieldTemplateID);
            db.AddInParameter(dbCommand, "dynamicFieldTemplateTypeID", DbType.Int32, dynamicFieldTemplate.DynamicFieldTemplateTypeID);
            db.AddInParameter(dbCommand, "entryType", DbType.Int32, dynamicFieldTemplate.EntryType);
            if (dynamicFieldTemplate.FieldName == null)
            {
                db.AddInParameter(dbCommand, "fieldName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "fieldName", DbType.String, dynamicFieldTemplate.FieldName);
            }

            if (dynamicFieldTemplate.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, dynamicFieldTemplate.LastUpdatedBy);
            }

            if (!dynamicFieldTemplate.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, dynamicFieldTemplate.LastUpdatedOn);
            }

            if (!dynamicFieldTemplate.ListSource.HasValue)
            {
                db.AddInParameter(dbCommand, "listSource", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "listSource", DbType.Int32, dynamicFieldTemplate.ListSource);
            }

            db.AddInParameter(dbCommand, "locationID", DbType.Int32, dynamicFieldTemplate.LocationID);
            if (!dynamicFieldTemplate.ReadOnly.HasValue)
            {
                db.AddInParameter(dbCommand, "readOnly", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "readOnly", DbType.Boolean, dynamicFieldTemplate.ReadOnly);
            }

            if (!dynamicFieldTemplate.Required.HasValue)
            {
                db.AddInParameter(dbCommand, "required", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "required", DbType.Boolean, dynamicFieldTemplate.Required);
            }

            if (dynamicFieldTemplate.GroupName == null)
            {
                db.AddInParameter(dbCommand, "groupName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "groupName", DbType.String, dynamicFieldTemplate.GroupName);
            }

            // Flags and Sequence are added last and without null branches. Parameters are matched
            // by name, so their position in the command does not matter.
            db.AddInParameter(dbCommand, "flags", DbType.Int32, dynamicFieldTemplate.Flags);
            db.AddInParameter(dbCommand, "sequence", DbType.Int32, dynamicFieldTemplate.Sequence);

            // The command is returned unexecuted. Running it, and then calling SetNewID, is left
            // to the caller.
            return dbCommand;
        }

        /// <summary>
        /// Must be called only after the insert command has executed. Before that the output
        /// parameter holds no ID from the database.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, DynamicFieldTemplate dynamicFieldTemplate)
        {
            // The unboxing cast requires an int. A DBNull output value throws
            // InvalidCastException, and the entity keeps its previous ID.
            int dynamicFieldTemplateID = (int)db.GetParameterValue(command, "dynamicFieldTemplateID");
            // Writing the ID onto the passed entity means the caller's own object now carries the
            // database-assigned key.
            dynamicFieldTemplate.DynamicFieldTemplateID = dynamicFieldTemplateID;
        }

        /// <summary>
        /// Lists each input parameter of the insert command. The output-only
        /// "dynamicFieldTemplateID" has no case, so naming it throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "belongsTo": return "BelongsTo";
                case "caption": return "Caption";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "dataType": return "DataType";
                case "defaultValue": return "DefaultValue";
                case "display": return "Display";
                case "dynamicFieldTemplateTypeID": return "DynamicFieldTemplateTypeID";
                case "entryType": return "EntryType";
                case "fieldName": return "FieldName";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "listSource": return "ListSource";
                case "locationID": return "LocationID";
                case "readOnly": return "ReadOnly";
                case "required": return "Required";
                case "sequence": return "Sequence";
                case "groupName": return "GroupName";
                case "flags": return "Flags";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

    /// <summary>
    /// Public entry point for dynamic field template data. Each method creates its factories per
    /// call and delegates to the generic Repository base.
    /// </summary>
    public sealed class DynamicFieldTemplateRepository : Repository<DynamicFieldTemplate>
    {
        /// <summary>
        /// The database name is passed to the base constructor, which uses it to pick the database
        /// the commands run against.
        /// </summary>
        public DynamicFieldTemplateRepository(string databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// Returns every template. NullableIdentity carries no values here, and the null last
        /// argument is passed through to the base Find.
        /// </summary>
        public List<DynamicFieldTemplate> GetAllFromDynamicFieldTemplate()
        {
            // The selection factory is created outside the try block, so the catch can hand it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectFactory = new GetAllFromDynamicFieldTemplateSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // Find runs the select command and builds one template per result row using the
                // row factory.
                return Find(selectFactory, new GetAllFromDynamicFieldTemplateFactory(), nullableIdentity, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // HandleSqlException throws on every path, so this call never returns. Exceptions
                // other than SqlException are not caught and propagate unchanged.
                HandleSqlException(ex, selectFactory);
            }

            // The compiler cannot tell that HandleSqlException always throws, so it needs a return
            // on this path. Control reaches it only after a successful try has already returned.
            return new List<DynamicFieldTemplate>();
        }

        /// <summary>
        /// Fetches one template by ID through FindOne. The base call decides the result when no row
        /// matches.
        /// </summary>
        public DynamicFieldTemplate GetDynamicFieldTemplateByDynamicFieldTemplateID(int dynamicFieldTemplateID)
        {
            ISelectionFactory<int> selectFactory = new GetDynamicFieldTemplateByDynamicFieldTemplateIDSelectionFactory();
            try
            {
                // The int ID is the selection identity. The selection factory turns it into the
                // command parameter.
                return FindOne(selectFactory, new GetDynamicFieldTemplateByDynamicFieldTemplateIDFactory(), dynamicFieldTemplateID, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            // This return exists only to satisfy the compiler. HandleSqlException above always
            // throws, so a caught error never returns this empty template.
            return new DynamicFieldTemplate();
        }

        /// <summary>
        /// Paged search over templates. Each argument may be null, and the stored procedure decides
        /// how a null filter or paging value is treated.
        /// </summary>
        public List<DynamicFieldTemplate> GetDynamicFieldTemplateSearch(int? dynamicFieldTemplateID,
            int? locationID, int? dynamicFieldTemplateTypeID, string belongsTo, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetDynamicFieldTemplateSearchIdentity> selectFactory = new GetDynamicFieldTemplateSearchSelectionFactory();
            try
            {
                // The identity packs the filters and paging values in this order: ID, location,
                // type ID, belongsTo, current page, page size and sort.
                var getDynamicFieldTemplateSearchIdentity = new GetDynamicFieldTemplateSearchIdentity(dynamicFieldTemplateID,
                    locationID, dynamicFieldTemplateTypeID, belongsTo, currentPage, pageSize, sortBy);
                // Each returned row becomes one template. The result is an empty list when the
                // procedure returns no rows.
                return Find(selectFactory, new GetDynamicFieldTemplateSearchFactory(), getDynamicFieldTemplateSearchIdentity, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            return new List<DynamicFieldTemplate>();
        }

        /// <summary>
        /// Inserts the template. The concrete factory type is kept, rather than an interface,
        /// because the same object serves as both insert factory and name mapper.
        /// </summary>
        public void Add(DynamicFieldTemplate dynamicFieldTemplate)
        {
            DynamicFieldTemplateInsertFactory insertFactory = new DynamicFieldTemplateInsertFactory();
            try
            {
                // Calls the base Add overload that takes a factory, which is distinct from this
                // single-argument public Add. The null last argument is passed through unchanged.
                Add(insertFactory, dynamicFieldTemplate, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Deletes the template with the given ID through the delete factory.
        /// </summary>
        public void Remove(int dynamicFieldTemplateID)
        {
            IDeleteFactory<int> factory = new DynamicFieldTemplateDeleteFactory();
            try
            {
                // Calls the base Remove overload. A SqlException from it is translated below, and
                // any other exception propagates.
                Remove(factory, dynamicFieldTemplateID, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Saves changes to an existing template through an update factory that the base Save uses
        /// to build its command.
        /// </summary>
        public void Save(DynamicFieldTemplate dynamicFieldTemplate)
        {
            DynamicFieldTemplateUpdateFactory updateFactory = new DynamicFieldTemplateUpdateFactory();
            try
            {
                // Calls the base Save overload with the update factory and the entity, which is
                // distinct from this public Save.
                Save(updateFactory, dynamicFieldTemplate, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Converts a SqlException into a repository exception, using the supplied mapper to name
        /// the offending property. It throws on every path and never returns normally.
        /// </summary>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are examined further. Any other error number drops straight
            // through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The error State chooses the kind of failure. A state that matches neither case
                // falls out of the switch to the general failure below.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation message is expected to take the form "parameter:text". For
                        // example, "locationID:must be set" splits into "locationID" and "must be
                        // set". The split breaks at every colon, so only the text up to a second
                        // colon is kept, and a message with no colon makes the [1] lookup throw
                        // IndexOutOfRangeException.
                        string[] errorMessageParts = ex.Errors[0].Message.Split(':');
                        // The parameter part is mapped to a property name, so "locationID" becomes
                        // "LocationID". A name the mapper does not know throws ArgumentException
                        // in place of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMessageParts[0]), errorMessageParts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // A concurrency violation keeps the original message and wraps the
                        // SqlException as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for other error numbers and for unmatched states. The SqlException is
            // wrapped so callers see a single repository failure type.
            throw new RepositoryFailureException(ex);
        }
    }
}
