/*
 * Reads and writes SampleTemplateConfigurationDisplay records through SQL Server stored
 * procedures: a fetch by key, a paged and filtered search, an insert, a delete and a save. Command
 * factories build the DbCommand for each procedure. Row factories turn each reader row into a new
 * entity. The repository's public methods pair a command factory with a row factory, call the
 * matching base Repository method, and catch only SqlException. That exception goes to
 * HandleSqlException, which uses the same command factory's name mapper, so a validation error
 * from a procedure parameter comes back labelled with the entity property name. The factories are
 * created fresh on every call.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// Row factory for the fetch by key. Construct reads whatever row the reader is already on and
    /// never advances it, so moving the reader from row to row is the caller's job.
    /// </summary>
    internal sealed class GetSampleTemplateConfigurationDisplayBySampleTemplateConfigurationDisplayIDFactory : IDomainObjectFactory<SampleTemplateConfigurationDisplay>
    {
        #region IDomainObjectFactory<SampleTemplateConfigurationDisplay> Members

        /// <summary>
        /// Finds each column by name with GetOrdinal, which throws IndexOutOfRangeException if the
        /// column is missing. The result set must therefore include all 18 columns named here, even
        /// when their values are NULL. Column order does not matter.
        /// </summary>
        public SampleTemplateConfigurationDisplay Construct(IDataReader reader)
        {
            // A NULL column skips its assignment, so that property keeps whatever value a new
            // SampleTemplateConfigurationDisplay starts with.
            var sampleTemplateConfigurationDisplay = new SampleTemplateConfigurationDisplay();

            var indexSampleTemplateConfigurationDisplayID = reader.GetOrdinal("SampleTemplateConfigurationDisplayID");
            // The IsDBNull check has to come before the typed getter, because GetInt64 and the
            // other typed getters throw on a NULL value instead of returning a default.
            if (!reader.IsDBNull(indexSampleTemplateConfigurationDisplayID))
            {
                // With SqlClient readers the typed getters do not convert between types, so this
                // column must be bigint; an int column here throws InvalidCastException.
                sampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayID = reader.GetInt64(indexSampleTemplateConfigurationDisplayID);
            }

            var indexSampleTemplateConfigurationID = reader.GetOrdinal("SampleTemplateConfigurationID");
            if (!reader.IsDBNull(indexSampleTemplateConfigurationID))
            {
                sampleTemplateConfigurationDisplay.SampleTemplateConfigurationID = reader.GetInt64(indexSampleTemplateConfigurationID);
            }

            var indexSampleTemplateConfigurationDisplayCategory = reader.GetOrdinal("SampleTemplateConfigurationDisplayCategory");
            if (!reader.IsDBNull(indexSampleTemplateConfigurationDisplayCategory))
            {
                sampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayCategory = reader.GetString(indexSampleTemplateConfigurationDisplayCategory);
            }

            var indexFieldName = reader.GetOrdinal("FieldName");
            if (!reader.IsDBNull(indexFieldName))
            {
                sampleTemplateConfigurationDisplay.FieldName = reader.GetString(indexFieldName);
            }

            var indexCaption = reader.GetOrdinal("Caption");
            if (!reader.IsDBNull(indexCaption))
            {
                sampleTemplateConfigurationDisplay.Caption = reader.GetString(indexCaption);
            }

            var indexSchemeID = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(indexSchemeID))
            {
                // SchemeID is read with GetInt32, unlike the bigint keys above, so this column
                // must be int. LocationID, Sequence and Flags below follow the same rule.
                sampleTemplateConfigurationDisplay.SchemeID = reader.GetInt32(indexSchemeID);
            }

            var indexValue1 = reader.GetOrdinal("Value1");
            if (!reader.IsDBNull(indexValue1))
            {
                sampleTemplateConfigurationDisplay.Value1 = reader.GetString(indexValue1);
            }

            var indexValue2 = reader.GetOrdinal("Value2");
            if (!reader.IsDBNull(indexValue2))
            {
                sampleTemplateConfigurationDisplay.Value2 = reader.GetString(indexValue2);
            }

            var indexValue3 = reader.GetOrdinal("Value3");
            if (!reader.IsDBNull(indexValue3))
            {
                sampleTemplateConfigurationDisplay.Value3 = reader.GetString(indexValue3);
            }

            var indexValue4 = reader.GetOrdinal("Value4");
            if (!reader.IsDBNull(indexValue4))
            {
                sampleTemplateConfigurationDisplay.Value4 = reader.GetString(indexValue4);
            }

            var indexSequence = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(indexSequence))
            {
                sampleTemplateConfigurationDisplay.Sequence = reader.GetInt32(indexSequence);
            }

            var indexLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(indexLocationID))
            {
                sampleTemplateConfigurationDisplay.LocationID = reader.GetInt32(indexLocationID);
            }

            var indexFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(indexFlags))
            {
                sampleTemplateConfigurationDisplay.Flags = reader.GetInt32(indexFlags);
            }

            var indexActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(indexActive))
            {
                // GetBoolean needs a bit column; a numeric 0/1 column in an int type would fail
                // here.
                sampleTemplateConfigurationDisplay.Active = reader.GetBoolean(indexActive);
            }

            var indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(indexLastUpdatedBy))
            {
                sampleTemplateConfigurationDisplay.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
            }

            var indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(indexLastUpdatedOn))
            {
                // The timestamps are read as DateTime values exactly as the reader returns them;
                // no time-zone conversion happens.
                sampleTemplateConfigurationDisplay.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
            }

            var indexCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(indexCreatedBy))
            {
                sampleTemplateConfigurationDisplay.CreatedBy = reader.GetString(indexCreatedBy);
            }

            var indexCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(indexCreatedOn))
            {
                sampleTemplateConfigurationDisplay.CreatedOn = reader.GetDateTime(indexCreatedOn);
            }

            // A row with every column NULL still gives a non-null entity, with every property at
            // its starting value.
            return sampleTemplateConfigurationDisplay;
        }

        #endregion
    }

    /// <summary>
    /// Builds the by-key select command. It also serves as the name mapper when a SqlException from
    /// that command is translated, so its mapper must know every parameter name the command uses.
    /// </summary>
    internal sealed class GetSampleTemplateConfigurationDisplayBySampleTemplateConfigurationDisplayIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        /// <summary>
        /// The key is a plain long, so it can never go to the procedure as NULL; a caller passing 0
        /// sends 0.
        /// </summary>
        public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, long SampleTemplateConfigurationDisplayID)
        {
            var dbCommand = db.GetStoredProcCommand("GetSampleTemplateConfigurationDisplayBySampleTemplateConfigurationDisplayID");

            db.AddInParameter(dbCommand, "SampleTemplateConfigurationDisplayID", DbType.Int64, SampleTemplateConfigurationDisplayID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// A C# string switch compares ordinally, so only the exact, capitalized name
        /// "SampleTemplateConfigurationDisplayID" matches here. The camelCase spelling used by the
        /// search and insert factories would fall through to default.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            var businessEntityParameter = string.Empty;

            switch (dbParameter)
            {
                case "SampleTemplateConfigurationDisplayID":
                    businessEntityParameter = "SampleTemplateConfigurationDisplayID";
                    break;
                default:
                    // ArgumentException(message, paramName) puts the resource text, formatted with
                    // no arguments, in Message and the unrecognized name in ParamName. When this
                    // is thrown from inside HandleSqlException, it escapes in place of the
                    // RepositoryValidationException.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
            return businessEntityParameter;
        }

        #endregion
    }

    /// <summary>
    /// Row factory for the search. It reads the same 18 columns as the by-key factory, plus RCount.
    /// Any column change has to be made in both Construct bodies, or one of the two queries will
    /// fail in GetOrdinal.
    /// </summary>
    internal class GetSampleTemplateConfigurationDisplaySearchFactory : IDomainObjectFactory<SampleTemplateConfigurationDisplay>
    {
        #region IDomainObjectFactory<SampleTemplateConfigurationDisplay> Members

        public SampleTemplateConfigurationDisplay Construct(IDataReader reader)
        {
            var sampleTemplateConfigurationDisplay = new SampleTemplateConfigurationDisplay();

            // The search result set must carry an RCount column on every row, read as Int32; the
            // by-key result set does not need it.
            var indexRcount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(indexRcount))
            {
                sampleTemplateConfigurationDisplay.RCount = reader.GetInt32(indexRcount);
            }

            var indexSampleTemplateConfigurationDisplayID = reader.GetOrdinal("SampleTemplateConfigurationDisplayID");
            if (!reader.IsDBNull(indexSampleTemplateConfigurationDisplayID))
            {
                sampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayID = reader.GetInt64(indexSampleTemplateConfigurationDisplayID);
            }

            var indexSampleTemplateConfigurationID = reader.GetOrdinal("SampleTemplateConfigurationID");
            if (!reader.IsDBNull(indexSampleTemplateConfigurationID))
            {
                sampleTemplateConfigurationDisplay.SampleTemplateConfigurationID = reader.GetInt64(indexSampleTemplateConfigurationID);
            }

            var indexSampleTemplateConfigurationDisplayCategory = reader.GetOrdinal("SampleTemplateConfigurationDisplayCategory");
            if (!reader.IsDBNull(indexSampleTemplateConfigurationDisplayCategory))
            {
                sampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayCategory = reader.GetString(indexSampleTemplateConfigurationDisplayCategory);
            }

            var indexFieldName = reader.GetOrdinal("FieldName");
            if (!reader.IsDBNull(indexFieldName))
            {
                sampleTemplateConfigurationDisplay.FieldName = reader.GetString(indexFieldName);
            }

            var indexCaption = reader.GetOrdinal("Caption");
            if (!reader.IsDBNull(indexCaption))
            {
                sampleTemplateConfigurationDisplay.Caption = reader.GetString(indexCaption);
            }

            var indexSchemeID = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(indexSchemeID))
            {
                sampleTemplateConfigurationDisplay.SchemeID = reader.GetInt32(indexSchemeID);
            }

            var indexValue1 = reader.GetOrdinal("Value1");
            if (!reader.IsDBNull(indexValue1))
            {
                sampleTemplateConfigurationDisplay.Value1 = reader.GetString(indexValue1);
            }

            var indexValue2 = reader.GetOrdinal("Value2");
            if (!reader.IsDBNull(indexValue2))
            {
                sampleTemplateConfigurationDisplay.Value2 = reader.GetString(indexValue2);
            }

            var indexValue3 = reader.GetOrdinal("Value3");
            if (!reader.IsDBNull(indexValue3))
            {
                sampleTemplateConfigurationDisplay.Value3 = reader.GetString(indexValue3);
            }

            var indexValue4 = reader.GetOrdinal("Value4");
            if (!reader.IsDBNull(indexValue4))
            {
                sampleTemplateConfigurationDisplay.Value4 = reader.GetString(indexValue4);
            }

            var indexSequence = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(indexSequence))
            {
                sampleTemplateConfigurationDisplay.Sequence = reader.GetInt32(indexSequence);
            }

            var indexLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(indexLocationID))
            {
                sampleTemplateConfigurationDisplay.LocationID = reader.GetInt32(indexLocationID);
            }

            var indexFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(indexFlags))
            {
                sampleTemplateConfigurationDisplay.Flags = reader.GetInt32(indexFlags);
            }

            var indexActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(indexActive))
            {
                sampleTemplateConfigurationDisplay.Active = reader.GetBoolean(indexActive);
            }

            var indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(indexLastUpdatedBy))
            {
                sampleTemplateConfigurationDisplay.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
            }

            var indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(indexLastUpdatedOn))
            {
                sampleTemplateConfigurationDisplay.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
            }

            var indexCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(indexCreatedBy))
            {
                sampleTemplateConfigurationDisplay.CreatedBy = reader.GetString(indexCreatedBy);
            }

            var indexCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(indexCreatedOn))
            {
                sampleTemplateConfigurationDisplay.CreatedOn = reader.GetDateTime(indexCreatedOn);
            }

            return sampleTemplateConfigurationDisplay;
        }

        #endregion
    }

    /// <summary>
    /// Packs the ten search arguments into one object, because
    /// ISelectionFactory&lt;T&gt;.ConstructSelectCommand takes a single value of type T. A null
    /// property means the caller gave no value for that filter.
    /// </summary>
    internal class GetSampleTemplateConfigurationDisplaySearchIdentity
    {
        #region Constructors

        /// <summary>
        /// Assigns the arguments in order. Several neighbours share a type (two long?, two strings,
        /// int? for schemeID and locationID), so swapping two of them at a call site still compiles
        /// and quietly sends the wrong filter.
        /// </summary>
        public GetSampleTemplateConfigurationDisplaySearchIdentity(long? sampleTemplateConfigurationDisplayID, long? sampleTemplateConfigurationID, string sampleTemplateConfigurationDisplayCategory, string fieldName, int? schemeID, int? locationID, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            SampleTemplateConfigurationDisplayID = sampleTemplateConfigurationDisplayID;
            SampleTemplateConfigurationID = sampleTemplateConfigurationID;
            SampleTemplateConfigurationDisplayCategory = sampleTemplateConfigurationDisplayCategory;
            FieldName = fieldName;
            SchemeID = schemeID;
            LocationID = locationID;
            Active = active;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setters are public, so an identity can be changed after construction and before the
        /// command is built.
        /// </summary>
        public long? SampleTemplateConfigurationDisplayID { get; set; }
        public long? SampleTemplateConfigurationID { get; set; }
        public string SampleTemplateConfigurationDisplayCategory { get; set; }
        public string FieldName { get; set; }
        public int? SchemeID { get; set; }
        public int? LocationID { get; set; }
        public bool? Active { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        
        #endregion
    }

    /// <summary>
    /// Builds the search command from a GetSampleTemplateConfigurationDisplaySearchIdentity, and
    /// maps the search's camelCase parameter names back to property names for error translation.
    /// </summary>
    internal sealed class GetSampleTemplateConfigurationDisplaySearchSelectionFactory : ISelectionFactory<GetSampleTemplateConfigurationDisplaySearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetSampleTemplateConfigurationDisplaySearchIdentity> Members

        /// <summary>
        /// Copies each identity property into an input parameter with the same camelCase name.
        /// Nullable numbers and booleans that are null become DBNull, so the procedure receives SQL
        /// NULL.
        /// </summary>
        public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetSampleTemplateConfigurationDisplaySearchIdentity domainObject)
        {
            var dbCommand = db.GetStoredProcCommand("GetSampleTemplateConfigurationDisplaySearch");

            // The (object) cast is needed because ?? requires both operands to share a type. An ID
            // of 42 is sent as a boxed 42, and null is sent as DBNull.Value.
            db.AddInParameter(dbCommand, "sampleTemplateConfigurationDisplayID", DbType.Int64, domainObject.SampleTemplateConfigurationDisplayID ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "sampleTemplateConfigurationID", DbType.Int64, domainObject.SampleTemplateConfigurationID ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "sampleTemplateConfigurationDisplayCategory", DbType.String, domainObject.SampleTemplateConfigurationDisplayCategory);
            db.AddInParameter(dbCommand, "fieldName", DbType.String, domainObject.FieldName);
            db.AddInParameter(dbCommand, "schemeID", DbType.Int32, domainObject.SchemeID ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active ?? (object)DBNull.Value);
            // No bounds checks or paging arithmetic happen here; a currentPage or pageSize of 0 or
            // below reaches the procedure as given.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
           
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The case labels must match, character for character, the parameter names used in
        /// ConstructSelectCommand. For example, a procedure validation message that starts with
        /// "schemeID" maps to the property "SchemeID". Adding a search parameter needs a matching
        /// case here.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            var businessEntityParameter = string.Empty;

            switch (dbParameter)
            {
                case "sampleTemplateConfigurationDisplayID":
                    businessEntityParameter = "SampleTemplateConfigurationDisplayID";
                    break;
                case "sampleTemplateConfigurationID":
                    businessEntityParameter = "SampleTemplateConfigurationID";
                    break;
                case "sampleTemplateConfigurationDisplayCategory":
                    businessEntityParameter = "SampleTemplateConfigurationDisplayCategory";
                    break;
                case "fieldName":
                    businessEntityParameter = "FieldName";
                    break;
                case "schemeID":
                    businessEntityParameter = "SchemeID";
                    break;
                case "locationID":
                    businessEntityParameter = "LocationID";
                    break;
                case "active":
                    businessEntityParameter = "Active";
                    break;
                case "currentPage":
                    businessEntityParameter = "CurrentPage";
                    break;
                case "pageSize":
                    businessEntityParameter = "PageSize";
                    break;
                case "sortBy":
                    businessEntityParameter = "SortBy";
                    break;
                default:
                    // Reached for any name the search command does not define, including a correct
                    // name in different letter case.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
            return businessEntityParameter;
        }

        #endregion
    }

    /// <summary>
    /// Builds the delete command from the key alone, and maps that key's parameter name for error
    /// translation.
    /// </summary>
    internal sealed class SampleTemplateConfigurationDisplayDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<long> Members

        /// <summary>
        /// Only the key is sent. As in the by-key fetch, a long cannot be NULL, so 0 reaches the
        /// procedure as 0.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, long SampleTemplateConfigurationDisplayID)
        {
            var dbCommand = db.GetStoredProcCommand("DeleteSampleTemplateConfigurationDisplay");

            db.AddInParameter(dbCommand, "SampleTemplateConfigurationDisplayID", DbType.Int64, SampleTemplateConfigurationDisplayID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Uses the capitalized key name, the same as the by-key mapper and unlike the insert and
        /// search mappers.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            var businessEntityParameter = string.Empty;

            switch (dbParameter)
            {
                case "SampleTemplateConfigurationDisplayID":
                    businessEntityParameter = "SampleTemplateConfigurationDisplayID";
                    break;
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
            return businessEntityParameter;
        }

        #endregion
    }

    /// <summary>
    /// Builds the insert command and writes the generated key back onto the entity. Its mapper
    /// covers every parameter the insert uses, including the output key.
    /// </summary>
    internal sealed class SampleTemplateConfigurationDisplayInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SampleTemplateConfigurationDisplay>
    {
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Has 18 cases: the 17 input names plus the output key name. A validation error raised
        /// against any of these parameters can therefore be translated to a property name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            var businessEntityParameter = string.Empty;
            switch (dbParameter)
            {
                case "sampleTemplateConfigurationDisplayID":
                    businessEntityParameter = "SampleTemplateConfigurationDisplayID";
                    break;

                case "sampleTemplateConfigurationID":
                    businessEntityParameter = "SampleTemplateConfigurationID";
                    break;

                case "sampleTemplateConfigurationDisplayCategory":
                    businessEntityParameter = "SampleTemplateConfigurationDisplayCategory";
                    break;

                case "fieldName":
                    businessEntityParameter = "FieldName";
                    break;

                case "caption":
                    businessEntityParameter = "Caption";
                    break;

                case "schemeID":
                    businessEntityParameter = "SchemeID";
                    break;

                case "value1":
                    businessEntityParameter = "Value1";
                    break;

                case "value2":
                    businessEntityParameter = "Value2";
                    break;

                case "value3":
                    businessEntityParameter = "Value3";
                    break;

                case "value4":
                    businessEntityParameter = "Value4";
                    break;

                case "sequence":
                    businessEntityParameter = "Sequence";
                    break;

                case "locationID":
                    businessEntityParameter = "LocationID";
                    break;

                case "flags":
                    businessEntityParameter = "Flags";
                    break;

                case "active":
                    businessEntityParameter = "Active";
                    break;

                case "lastUpdatedBy":
                    businessEntityParameter = "LastUpdatedBy";
                    break;

                case "lastUpdatedOn":
                    businessEntityParameter = "LastUpdatedOn";
                    break;

                case "createdBy":
                    businessEntityParameter = "CreatedBy";
                    break;

                case "createdOn":
                    businessEntityParameter = "CreatedOn";
                    break;
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
            return businessEntityParameter;
        }

        #endregion

        #region IInsertFactory<SampleTemplateConfigurationDisplay> Members

        /// <summary>
        /// Sends 17 input parameters and declares one output parameter. The key is not an input;
        /// the procedure is expected to return it through the output parameter.
        /// </summary>
        public DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, SampleTemplateConfigurationDisplay sampleTemplateConfigurationDisplay)
        {
            var dbCommand = db.GetStoredProcCommand("InsertSampleTemplateConfigurationDisplay");

            // Each nullable property that is null is replaced by DBNull.Value, so the column
            // receives SQL NULL rather than a missing parameter.
            db.AddInParameter(dbCommand, "sampleTemplateConfigurationID", DbType.Int64, sampleTemplateConfigurationDisplay.SampleTemplateConfigurationID ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "sampleTemplateConfigurationDisplayCategory", DbType.String, sampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayCategory ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "fieldName", DbType.String, sampleTemplateConfigurationDisplay.FieldName ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "caption", DbType.String, sampleTemplateConfigurationDisplay.Caption ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "schemeID", DbType.Int32, sampleTemplateConfigurationDisplay.SchemeID ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "value1", DbType.String, sampleTemplateConfigurationDisplay.Value1 ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "value2", DbType.String, sampleTemplateConfigurationDisplay.Value2 ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "value3", DbType.String, sampleTemplateConfigurationDisplay.Value3 ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "value4", DbType.String, sampleTemplateConfigurationDisplay.Value4 ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "sequence", DbType.Int32, sampleTemplateConfigurationDisplay.Sequence ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, sampleTemplateConfigurationDisplay.LocationID ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, sampleTemplateConfigurationDisplay.Flags ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, sampleTemplateConfigurationDisplay.Active);
            db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, sampleTemplateConfigurationDisplay.LastUpdatedBy ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, sampleTemplateConfigurationDisplay.LastUpdatedOn ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "createdBy", DbType.String, sampleTemplateConfigurationDisplay.CreatedBy ?? (object)DBNull.Value);
            db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, sampleTemplateConfigurationDisplay.CreatedOn ?? (object)DBNull.Value);
            // Size 8 is the byte width of an Int64, enough for the full range of a bigint key.
            db.AddOutParameter(dbCommand, "sampleTemplateConfigurationDisplayID", DbType.Int64, 8);

            return dbCommand;
        }

        /// <summary>
        /// An output parameter's value is only filled in once the command has executed, so this
        /// must run after execution. It writes the key onto the same entity instance that was
        /// inserted, so the caller's object carries its new ID.
        /// </summary>
        public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, DbCommand command, SampleTemplateConfigurationDisplay sampleTemplateConfigurationDisplay)
        {
            // The returned object is unboxed straight to long, so anything other than a boxed
            // long, such as DBNull, throws InvalidCastException.
            var newID = (long)db.GetParameterValue(command, "SampleTemplateConfigurationDisplayID");

            sampleTemplateConfigurationDisplay.SampleTemplateConfigurationDisplayID = newID;
        }

        #endregion
    }

    /// <summary>
    /// Public entry point for this entity's data access. Each method hands its factories to the
    /// generic base Repository and turns SqlException into the repository's own exception types.
    /// </summary>
    public sealed class SampleTemplateConfigurationDisplayRepository : Repository<SampleTemplateConfigurationDisplay>
    {
        #region Constructors

        /// <summary>
        /// databaseName is passed unchanged to the base Repository constructor, which decides which
        /// database the commands run against.
        /// </summary>
        public SampleTemplateConfigurationDisplayRepository(string databaseName)
            : base(databaseName)
        {
        }

        #endregion

        #region Methods
       
        /// <summary>
        /// The select takes no search values, so a NullableIdentity built with no arguments is
        /// passed as the selection value.
        /// </summary>
        public List<SampleTemplateConfigurationDisplay> GetAllFromSampleTemplateConfigurationDisplay()
        {
            var dbSelectFactory = new GetAllFromSampleTemplateConfigurationDisplaySelectionFactory();

            try
            {
                var identity = new NullableIdentity();
                return Find(dbSelectFactory, new GetAllFromSampleTemplateConfigurationDisplayFactory(), identity);
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here; exceptions of any other type leave this method
                // unchanged.
                HandleSqlException(ex, dbSelectFactory);
            }
            // HandleSqlException throws on every path, so control only gets here if Find itself
            // returns. This return exists so that the compiler sees a value returned on every
            // path.
            return new List<SampleTemplateConfigurationDisplay>();
        }

        /// <summary>
        /// The selection factory also acts as the mapper in the catch, so validation errors name
        /// SampleTemplateConfigurationDisplayID by its property name.
        /// </summary>
        public SampleTemplateConfigurationDisplay GetSampleTemplateConfigurationDisplayBySampleTemplateConfigurationDisplayID(long SampleTemplateConfigurationDisplayIDField)
        {
            var dbSelectFactory = new GetSampleTemplateConfigurationDisplayBySampleTemplateConfigurationDisplayIDSelectionFactory();

            try
            {
                return FindOne(dbSelectFactory, new GetSampleTemplateConfigurationDisplayBySampleTemplateConfigurationDisplayIDFactory(), SampleTemplateConfigurationDisplayIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, dbSelectFactory);
            }
            return new SampleTemplateConfigurationDisplay();
        }

        /// <summary>
        /// Every argument may be null or empty. They are bundled into the search identity and
        /// forwarded without checks, so filtering, paging and sorting are decided entirely by the
        /// stored procedure's parameters.
        /// </summary>
        public List<SampleTemplateConfigurationDisplay> GetSampleTemplateConfigurationDisplaySearch(long? sampleTemplateConfigurationDisplayID, long? sampleTemplateConfigurationID, string sampleTemplateConfigurationDisplayCategory, string fieldName, int? schemeID, int? locationID, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            var dbSelectFactory = new GetSampleTemplateConfigurationDisplaySearchSelectionFactory();

            try
            {
                var identity = new GetSampleTemplateConfigurationDisplaySearchIdentity(sampleTemplateConfigurationDisplayID, sampleTemplateConfigurationID, sampleTemplateConfigurationDisplayCategory, fieldName, schemeID, locationID, active, currentPage, pageSize, sortBy);
                return Find(dbSelectFactory, new GetSampleTemplateConfigurationDisplaySearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, dbSelectFactory);
            }
            return new List<SampleTemplateConfigurationDisplay>();
        }

        /// <summary>
        /// Calls the base two-argument Add overload, not itself. When the insert succeeds, the
        /// entity's SampleTemplateConfigurationDisplayID field holds the new key written by
        /// SetNewID.
        /// </summary>
        public void Add(SampleTemplateConfigurationDisplay sampleTemplateConfigurationDisplay)
        {
            var dbInsertFactory = new SampleTemplateConfigurationDisplayInsertFactory();

            try
            {
                Add(dbInsertFactory, sampleTemplateConfigurationDisplay);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, dbInsertFactory);
            }
        }
        
        /// <summary>
        /// The delete factory is also the mapper, so an error raised against the key parameter is
        /// reported under the capitalized property name.
        /// </summary>
        public void Remove(long SampleTemplateConfigurationDisplayID)
        {
            var dbDeleteFactory = new SampleTemplateConfigurationDisplayDeleteFactory();

            try
            {
                Remove(dbDeleteFactory, SampleTemplateConfigurationDisplayID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, dbDeleteFactory);
            }
        }

        /// <summary>
        /// The update factory passed here also serves as the mapper in the catch, so that factory
        /// must implement IDbToBusinessEntityNameMapper as well.
        /// </summary>
        public void Save(SampleTemplateConfigurationDisplay sampleTemplateConfigurationDisplay)
        {
            var dbUpdateFactory = new SampleTemplateConfigurationDisplayUpdateFactory();

            try
            {
                Save(dbUpdateFactory, sampleTemplateConfigurationDisplay);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, dbUpdateFactory);
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Every path ends in a throw: a validation exception, a concurrency exception, or
        /// RepositoryFailureException for everything else. Callers can therefore treat a call to
        /// this method as leaving their catch block by exception.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors whose State is a known code get special handling. Any other
            // error number, or a user-raised error with an unknown State, falls through to
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Expects the first error's message in the form "parameter:text". For
                        // example, "fieldName:value needed" splits into "fieldName", which the
                        // search or insert mapper turns into "FieldName", and "value needed",
                        // which becomes the validation text.
                        var parts = ex.Errors[0].Message.Split(':');
                        // If parts[0] is not a name this mapper knows,
                        // MapDbParameterToBusinessEntityProperty throws ArgumentException here
                        // instead. The SqlException is kept as the inner exception only on the
                        // validation path.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Passes the SqlException's own message through unchanged and keeps the
                        // SqlException as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Wraps any SqlException not handled above, so callers see RepositoryFailureException
            // rather than a raw SqlException.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
