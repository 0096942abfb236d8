/*
 * Supplies the read side for ObjectCustomFunction in two kinds of class. Selection factories turn
 * one argument (nothing, a customFunctionID, an objectCustomFunctionID or a search identity) into
 * a stored-procedure command. Domain-object factories turn the current row of the result into an
 * ObjectCustomFunction. This is the pattern NoteRepository follows with Find and FindOne: a
 * selection factory builds the command, and a domain-object factory builds one entity per row.
 * Each selection factory also maps its own parameter names for error reporting. The four reader
 * factories fill the same eight properties from the same column names and differ only in the order
 * they read them.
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

    #region GetAllFromObjectCustomFunctionFactory
    /// <summary>
    /// Builds one entity from the reader's current row. It never calls Read, so the caller moves
    /// through the rows and calls Construct once per row.
    /// </summary>
    internal class GetAllFromObjectCustomFunctionFactory : IDomainObjectFactory<ObjectCustomFunction>
    {
        public ObjectCustomFunction Construct(IDataReader reader)
        {
            ObjectCustomFunction objectCustomFunction = new ObjectCustomFunction();

            // Columns are found by name, so their order in the result set does not matter. A
            // missing column makes GetOrdinal throw rather than leave the property empty.
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            // A NULL column is skipped, and the property keeps whatever a new ObjectCustomFunction
            // starts with. The same check guards every column below, because the typed getters
            // return plain string, DateTime or int values and cannot return a database NULL.
            if (!reader.IsDBNull(createdByIndex))
            {
                objectCustomFunction.CreatedBy = reader.GetString(createdByIndex);
            }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                objectCustomFunction.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            int customFunctionIDIndex = reader.GetOrdinal("CustomFunctionID");
            if (!reader.IsDBNull(customFunctionIDIndex))
            {
                // GetInt32 reads the value as a 32-bit integer. A column of another integer width
                // would fail here instead of being converted.
                objectCustomFunction.CustomFunctionID = reader.GetInt32(customFunctionIDIndex);
            }

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                objectCustomFunction.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                objectCustomFunction.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }

            int objectCustomFunctionIDIndex = reader.GetOrdinal("ObjectCustomFunctionID");
            if (!reader.IsDBNull(objectCustomFunctionIDIndex))
            {
                objectCustomFunction.ObjectCustomFunctionID = reader.GetInt32(objectCustomFunctionIDIndex);
            }

            int typeIndex = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(typeIndex))
            {
                objectCustomFunction.Type = reader.GetString(typeIndex);
            }

            int valueIndex = reader.GetOrdinal("Value");
            if (!reader.IsDBNull(valueIndex))
            {
                objectCustomFunction.Value = reader.GetString(valueIndex);
            }

            // Returned even when every column was NULL, so each row yields an object, never null.
            return objectCustomFunction;
        }
    }
    #endregion
    #region GetAllFromObjectCustomFunctionSelectionFactory
    /// <summary>
    /// Has no parameters to bind, so both members ignore their input.
    /// </summary>
    internal sealed class GetAllFromObjectCustomFunctionSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The NullableIdentity argument is never read, and the command carries no parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromObjectCustomFunction");
        }

        /// <summary>
        /// No parameter exists to map, so every name, including any raised in a validation error,
        /// throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    #endregion
    #region GetObjectCustomFunctionByCustomFunctionIDFactory
    /// <summary>
    /// Same columns, same null handling and same result as GetAllFromObjectCustomFunctionFactory,
    /// only read in a different order. A change to this query's columns therefore touches this
    /// class alone.
    /// </summary>
    internal sealed class GetObjectCustomFunctionByCustomFunctionIDFactory : IDomainObjectFactory<ObjectCustomFunction>
    {
        public ObjectCustomFunction Construct(IDataReader reader)
        {
            ObjectCustomFunction objectCustomFunction = new ObjectCustomFunction();

            int objectCustomFunctionIDIndex = reader.GetOrdinal("ObjectCustomFunctionID");
            if (!reader.IsDBNull(objectCustomFunctionIDIndex))
            {
                objectCustomFunction.ObjectCustomFunctionID = reader.GetInt32(objectCustomFunctionIDIndex);
            }

            int customFunctionIDIndex = reader.GetOrdinal("CustomFunctionID");
            if (!reader.IsDBNull(customFunctionIDIndex))
            {
                objectCustomFunction.CustomFunctionID = reader.GetInt32(customFunctionIDIndex);
            }

            int typeIndex = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(typeIndex))
            {
                objectCustomFunction.Type = reader.GetString(typeIndex);
            }

            int valueIndex = reader.GetOrdinal("Value");
            if (!reader.IsDBNull(valueIndex))
            {
                objectCustomFunction.Value = reader.GetString(valueIndex);
            }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                objectCustomFunction.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                objectCustomFunction.CreatedBy = reader.GetString(createdByIndex);
            }

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                objectCustomFunction.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                objectCustomFunction.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

            return objectCustomFunction;
        }
    }
    #endregion
    #region GetObjectCustomFunctionByCustomFunctionIDSelectionFactory
    /// <summary>
    /// Binds the customFunctionID as the one parameter of its procedure.
    /// </summary>
    internal sealed class GetObjectCustomFunctionByCustomFunctionIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, Int32 customFunctionID)
        {
            DbCommand ret = db.GetStoredProcCommand("GetObjectCustomFunctionByCustomFunctionID");
            db.AddInParameter(ret, "customFunctionID", DbType.Int32, customFunctionID);
            return ret;
        }

        /// <summary>
        /// Returns the known name unchanged, in camelCase, so a validation error reports the
        /// procedure's parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "customFunctionID":
                    return "customFunctionID";
            }
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    #endregion
    #region GetObjectCustomFunctionByObjectCustomFunctionIDFactory
    /// <summary>
    /// Same eight columns and the same null rule as the other readers. A row with NULL in every
    /// column still yields a non-null object with default values.
    /// </summary>
    internal sealed class GetObjectCustomFunctionByObjectCustomFunctionIDFactory : IDomainObjectFactory<ObjectCustomFunction>
    {
        public ObjectCustomFunction Construct(IDataReader reader)
        {
            ObjectCustomFunction objectCustomFunction = new ObjectCustomFunction();

            int objectCustomFunctionIDIndex = reader.GetOrdinal("ObjectCustomFunctionID");
            if (!reader.IsDBNull(objectCustomFunctionIDIndex))
            {
                objectCustomFunction.ObjectCustomFunctionID = reader.GetInt32(objectCustomFunctionIDIndex);
            }

            int customFunctionIDIndex = reader.GetOrdinal("CustomFunctionID");
            if (!reader.IsDBNull(customFunctionIDIndex))
            {
                objectCustomFunction.CustomFunctionID = reader.GetInt32(customFunctionIDIndex);
            }

            int typeIndex = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(typeIndex))
            {
                objectCustomFunction.Type = reader.GetString(typeIndex);
            }

            int valueIndex = reader.GetOrdinal("Value");
            if (!reader.IsDBNull(valueIndex))
            {
                objectCustomFunction.Value = reader.GetString(valueIndex);
            }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                objectCustomFunction.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                objectCustomFunction.CreatedBy = reader.GetString(createdByIndex);
            }

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                objectCustomFunction.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                objectCustomFunction.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

            return objectCustomFunction;
        }
    }
    #endregion
    #region GetObjectCustomFunctionByObjectCustomFunctionIDSelectionFactory
    /// <summary>
    /// Same shape as the customFunctionID selection factory, but it binds the row's own
    /// objectCustomFunctionID to a different procedure.
    /// </summary>
    internal sealed class GetObjectCustomFunctionByObjectCustomFunctionIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, Int32 objectCustomFunctionID)
        {
            DbCommand ret = db.GetStoredProcCommand("GetObjectCustomFunctionByObjectCustomFunctionID");
            db.AddInParameter(ret, "objectCustomFunctionID", DbType.Int32, objectCustomFunctionID);
            return ret;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "objectCustomFunctionID":
                    return "objectCustomFunctionID";
            }
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    #endregion
    #region GetObjectCustomFunctionSearchFactory
    /// <summary>
    /// Reads only the eight entity columns. Any paging or count columns the search procedure might
    /// return are ignored, since columns are looked up by name and unused ones are never touched.
    /// </summary>
    internal class GetObjectCustomFunctionSearchFactory : IDomainObjectFactory<ObjectCustomFunction>
    {
        public ObjectCustomFunction Construct(IDataReader reader)
        {
            ObjectCustomFunction objectCustomFunction = new ObjectCustomFunction();

            int objectCustomFunctionIDIndex = reader.GetOrdinal("ObjectCustomFunctionID");
            if (!reader.IsDBNull(objectCustomFunctionIDIndex))
            {
                objectCustomFunction.ObjectCustomFunctionID = reader.GetInt32(objectCustomFunctionIDIndex);
            }

            int customFunctionIDIndex = reader.GetOrdinal("CustomFunctionID");
            if (!reader.IsDBNull(customFunctionIDIndex))
            {
                objectCustomFunction.CustomFunctionID = reader.GetInt32(customFunctionIDIndex);
            }

            int typeIndex = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(typeIndex))
            {
                objectCustomFunction.Type = reader.GetString(typeIndex);
            }

            int valueIndex = reader.GetOrdinal("Value");
            if (!reader.IsDBNull(valueIndex))
            {
                objectCustomFunction.Value = reader.GetString(valueIndex);
            }

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                objectCustomFunction.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                objectCustomFunction.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                objectCustomFunction.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                objectCustomFunction.CreatedBy = reader.GetString(createdByIndex);
            }

            return objectCustomFunction;
        }
    }
    #endregion
    #region GetObjectCustomFunctionSearchIdentity
    /// <summary>
    /// Bundles the search filters and paging settings into one argument, because ISelectionFactory
    /// takes a single argument type. Every member is a nullable int or a string, so each may be
    /// null here. What a null means is left to the procedure.
    /// </summary>
    internal class GetObjectCustomFunctionSearchIdentity
    {
        /// <summary>
        /// Copies the six arguments in the order given. The properties have public setters, so
        /// callers can still change them after construction.
        /// </summary>
        public GetObjectCustomFunctionSearchIdentity(Int32? customFunctionID, String type, String value, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            this.CustomFunctionID = customFunctionID;
            this.Type = type;
            this.Value = value;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public Int32? CustomFunctionID { get; set; }

        public String Type { get; set; }

        public String Value { get; set; }

        public Int32? CurrentPage { get; set; }

        public Int32? PageSize { get; set; }

        public String SortBy { get; set; }
    }
    #endregion
    #region GetObjectCustomFunctionSearchSelectionFactory
    /// <summary>
    /// Pairs with GetObjectCustomFunctionSearchIdentity and turns its six members into six
    /// procedure parameters.
    /// </summary>
    internal sealed class GetObjectCustomFunctionSearchSelectionFactory : ISelectionFactory<GetObjectCustomFunctionSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The null checks used by the insert factory are not applied here. Each value, null or
        /// not, goes straight into AddInParameter, so all six parameters are always on the command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetObjectCustomFunctionSearchIdentity domainObject)
        {
            DbCommand ret = db.GetStoredProcCommand("GetObjectCustomFunctionSearch");
            // "CustomFunctionID" is the only parameter name here starting with a capital. The
            // mapper below uses the same casing, and the two must stay in step because the switch
            // is case-sensitive.
            db.AddInParameter(ret, "CustomFunctionID", DbType.Int32, domainObject.CustomFunctionID);
            db.AddInParameter(ret, "type", DbType.String, domainObject.Type);
            db.AddInParameter(ret, "value", DbType.String, domainObject.Value);
            db.AddInParameter(ret, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(ret, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(ret, "sortBy", DbType.String, domainObject.SortBy);
            return ret;
        }

        /// <summary>
        /// Returns each name unchanged, so a validation error reports the procedure's parameter
        /// name rather than a property name of the identity.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "CustomFunctionID":
                    return "CustomFunctionID";
                case "type":
                    return "type";
                case "value":
                    return "value";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
            }
            // Any other name, such as "customFunctionID" in lower camelCase, throws
            // ArgumentException with the name as its parameter name.
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    #endregion
}
