/*
 * Reads and writes CoalType rows through stored procedures. CoalTypeRepository is the entry point.
 * Each public method creates a factory and passes it, with one argument, to an inherited Find,
 * FindOne, Add, Remove or Save. Any SqlException goes to HandleSqlException, which rethrows it as
 * a repository exception. Selection and update factories build the stored procedure command and
 * its parameters, and they also map parameter names back to entity property names so a validation
 * error raised in SQL names a property. The domain object factories build a CoalType from the
 * reader's current row, finding each column by name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;


    /// <summary>
    /// Provides data access functions that are related to CoalType.
    /// </summary>

    public sealed class CoalTypeRepository : Repository<CoalType>
    {
        /// <summary>
        ///  Creates an instance of the CoalTypeRepository class.
        /// </summary>
        /// <param name="databaseName">The name of the database to be used by the
        /// CoalType repository.</param>

        public CoalTypeRepository(string databaseName) : base(databaseName)
        {
        }

        /// <summary>
        /// Gets all coal types.
        /// </summary>
        public List<CoalType> GetAllFromCoalType()
        {
            // The factory is created before the try so the catch block can still pass it to
            // HandleSqlException as the parameter-to-property name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromCoalTypeSelectionFactory();
            try
            {
                // A new NullableIdentity only fills the identity argument that Find takes;
                // GetAllFromCoalTypeSelectionFactory never reads it.
                NullableIdentity nullableId = new NullableIdentity();
                // The selection factory supplies the parameterless stored procedure command, and
                // GetAllFromCoalTypeFactory builds CoalType objects from the rows it returns.
                return Find(selectionFactory, new GetAllFromCoalTypeFactory(), nullableId);
            }
            catch (SqlException ex)
            {
                // The mapper passed here throws ArgumentException for every name, so a state-1
                // validation error from this query ends as ArgumentException instead of
                // RepositoryValidationException.
                HandleSqlException(ex, selectionFactory);
            }
            return new List<CoalType>();
        }


        /// <summary>
        /// Gets the CoalType with specified CoalTypeID.
        /// </summary>
        public CoalType GetCoalTypeByCoalTypeID(int coalTypeIDField)
        {
            // Created outside the try so it can act as the mapper in the catch; it binds
            // coalTypeIDField to the single ID parameter.
            ISelectionFactory<int> selectionFactory = new GetCoalTypeByCoalTypeIDSelectionFactory();
            try
            {
                // FindOne runs the ID-bound command, and GetCoalTypeByCoalTypeIDFactory builds the
                // CoalType from the row.
                return FindOne(selectionFactory, new GetCoalTypeByCoalTypeIDFactory(), coalTypeIDField);
            }
            catch (SqlException ex)
            {
                // A state-1 error that names the ID parameter is reported against the CoalTypeID
                // property; any other parameter name makes this mapper throw ArgumentException.
                HandleSqlException(ex, selectionFactory);
            }
            return new CoalType();
        }


        /// <summary>
        /// Gets all the coal types that match the specified search criteria.
        /// </summary>
        public List<CoalType> GetCoalTypeSearch(int? coalTypeID, int? locationID, string coalTypeName,string coalTypeDescription, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetCoalTypeSearchIdentity> selectionFactory = new GetCoalTypeSearchSelectionFactory();
            try
            {
                // All nine criteria, paging and sort order included, go into one identity object
                // because Find takes a single criteria argument. Null values are kept as they are
                // and passed on to the stored procedure unchanged.
                GetCoalTypeSearchIdentity identity = new GetCoalTypeSearchIdentity(coalTypeID, locationID, coalTypeName, coalTypeDescription, active, flags, currentPage, pageSize, sortBy);
                // GetCoalTypeSearchFactory also reads an RCount column, so CoalType objects from
                // this search carry RCount, which the other two queries never set.
                return Find(selectionFactory, new GetCoalTypeSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                // State-1 errors are mapped through the search selection factory, which knows the
                // paging and sort parameters as well as the entity columns.
                HandleSqlException(ex, selectionFactory);
            }
            return new List<CoalType>();
        }
        
        /// <summary>
        /// Adds a new row to the CoalType table.
        /// </summary>
        /// <param name="coalType">CoalType</param>
        public void Add(CoalType coalType)
        {
            // CoalTypeInsertFactory also serves as the mapper for errors raised by the insert
            // procedure.
            CoalTypeInsertFactory factory = new CoalTypeInsertFactory();

            try
            {
                // This two-argument call resolves to the inherited Add(factory, entity) overload,
                // not to this one-argument Add, so it does not recurse.
                Add(factory, coalType);
            }
            catch (SqlException ex)
            {
                // Validation and concurrency errors raised by the insert procedure reach the
                // caller as repository exceptions, not as SqlException.
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Deletes the specified CoalType.
        /// </summary>
        /// <param name="coalTypeID">CoalTypeID</param>
        public void Remove(int coalTypeID)
        {
            // The delete factory both builds the command and maps parameter names if the delete
            // procedure raises a validation error.
            IDeleteFactory<int> factory = new CoalTypeDeleteFactory();
            try
            {
                // The two-argument call selects the inherited Remove overload.
                Remove(factory, coalTypeID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Updates a row in the CoalType table.
        /// </summary>
        /// <param name="coalType">CoalType</param>
        public void Save(CoalType coalType)
        {
            // CoalTypeUpdateFactory sends all ten CoalType fields, the audit fields included, and
            // maps their parameter names back to properties on error.
            CoalTypeUpdateFactory factory = new CoalTypeUpdateFactory();

            try
            {
                // This resolves to the inherited Save(factory, entity) overload.
                Save(factory, coalType);
            }
            catch (SqlException ex)
            {
                // State 2 from the update procedure becomes ConcurrencyViolationException, so
                // callers can catch it separately from RepositoryFailureException.
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Handles SQL exceptions thrown by the database.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors whose Number equals SqlUserRaisedError are examined further. Any other
            // SqlException, and a user-raised one with a state other than 1 or 2, falls through to
            // RepositoryFailureException, so this method throws on every path.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State picks the exception type: 1 becomes a validation error tied to one
                // property, and 2 becomes a concurrency violation.
                switch ((int)ex.State)
                {
                    case 1:
                        // The first error's message must have the form parameter:text. Split cuts
                        // at every colon, so "P:too long" gives "P" and "too long", while "P:a:b"
                        // gives "a" as errorText[1] and drops "b". A message with no colon leaves
                        // one element, and reading errorText[1] throws IndexOutOfRangeException.
                        string[] errorText = ex.Errors[0].Message.Split(':');
                        // The mapper turns the parameter name into a property name. If it does not
                        // know the name, its ArgumentException is thrown instead of the validation
                        // exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorText[0]), errorText[1], ex);
                    case 2:
                        // The full SQL message is kept and the SqlException becomes the inner
                        // exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached by errors that are not user-raised and by user-raised errors whose state is
            // neither 1 nor 2.
            throw new RepositoryFailureException(ex);
        }
    }

    /// <summary>
    /// Builds the update stored procedure command from a CoalType and maps that command's parameter
    /// names to property names for HandleSqlException.
    /// </summary>
    internal class CoalTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<CoalType>
    {
        /// <summary>
        /// Constructs the database command and supplies the parameter
        /// information required to update a row in the database.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, CoalType coalType)
        {
            DbCommand commandWrapper = db.GetStoredProcCommand(CoalTypeResources.UpdateCoalType);

            // CoalTypeID and LocationID are always bound with a value. The other eight fields are
            // checked for null first.
            db.AddInParameter(commandWrapper, CoalTypeResources.ParameterCoalTypeID, DbType.Int32, coalType.CoalTypeID);
            db.AddInParameter(commandWrapper, CoalTypeResources.ParameterLocationID, DbType.Int32, coalType.LocationID);

            // A null reference takes the AddInParameter overload without a value, so the parameter
            // is declared on the command whether or not the entity holds a value.
            if (coalType.CoalTypeName == null)
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterCoalTypeName, DbType.String);
            }
            else
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterCoalTypeName, DbType.String, coalType.CoalTypeName);
            }
            if (coalType.CoalTypeDescription == null)
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterCoalTypeDescription, DbType.String);
            }
            else
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterCoalTypeDescription, DbType.String, coalType.CoalTypeDescription);
            }
            // Nullable value types are tested with HasValue rather than against null; Flags and
            // the two dates follow the same pattern.
            if (!coalType.Active.HasValue)
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterActive, DbType.Boolean);
            }
            else
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterActive, DbType.Boolean, coalType.Active);
            }
            if (!coalType.Flags.HasValue)
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterFlags, DbType.Int32);
            }
            else
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterFlags, DbType.Int32, coalType.Flags);
            }
            // The audit fields are sent exactly as the entity holds them; nothing here fills in
            // the current time or user.
            if (!coalType.CreatedOn.HasValue)
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterCreatedOn, DbType.DateTime);
            }
            else
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterCreatedOn, DbType.DateTime, coalType.CreatedOn);
            }
            if (coalType.CreatedBy == null)
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterCreatedBy, DbType.String);
            }
            else
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterCreatedBy, DbType.String, coalType.CreatedBy);
            }
            if (!coalType.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterLastUpdatedOn, DbType.DateTime);
            }
            else
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterLastUpdatedOn, DbType.DateTime, coalType.LastUpdatedOn);
            }
            if (coalType.LastUpdatedBy == null)
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterLastUpdatedBy, DbType.String);
            }
            else
            {
                db.AddInParameter(commandWrapper, CoalTypeResources.ParameterLastUpdatedBy, DbType.String, coalType.LastUpdatedBy);
            }

            // The command is returned without being executed.
            return commandWrapper;
        }

        /// <summary>
        /// Maps the name of a command parameter to the name of a property on the data object.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This is the reverse of the ten bindings above, letting a state-1 error from the
            // update procedure name the property. Any other name throws ArgumentException, with
            // the unknown parameter as ParamName.
            switch (dbParameter)
            {
                case CoalTypeResources.ParameterCoalTypeID:
                    return CoalTypeResources.PropertyCoalTypeID;
                case CoalTypeResources.ParameterLocationID:
                    return CoalTypeResources.PropertyLocationID;
                case CoalTypeResources.ParameterCoalTypeName:
                    return CoalTypeResources.PropertyCoalTypeName;
                case CoalTypeResources.ParameterCoalTypeDescription:
                    return CoalTypeResources.PropertyCoalTypeDescription;
                case CoalTypeResources.ParameterActive:
                    return CoalTypeResources.PropertyActive;
                case CoalTypeResources.ParameterFlags:
                    return CoalTypeResources.PropertyFlags;
                case CoalTypeResources.ParameterCreatedOn:
                    return CoalTypeResources.PropertyCreatedOn;
                case CoalTypeResources.ParameterCreatedBy:
                    return CoalTypeResources.PropertyCreatedBy;
                case CoalTypeResources.ParameterLastUpdatedOn:
                    return CoalTypeResources.PropertyLastUpdatedOn;
                case CoalTypeResources.ParameterLastUpdatedBy:
                    return CoalTypeResources.PropertyLastUpdatedBy;
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }

    }
    
    /// <summary>
    /// Builds one CoalType from the current row of the get-all result, looking up each column by
    /// the property name string.
    /// </summary>
    internal class GetAllFromCoalTypeFactory : IDomainObjectFactory<CoalType>
    {
        /// <summary>
        /// Creates a new CoalType.
        /// </summary>
        public CoalType Construct(IDataReader reader)
        {
            CoalType coalType = new CoalType();

            // GetOrdinal finds the column by name, so column order in the result set does not
            // matter, but a column that is missing makes GetOrdinal throw.
            int ZINDEX_COALTYPEID = reader.GetOrdinal(CoalTypeResources.PropertyCoalTypeID);
            // A NULL column leaves the property as the new CoalType set it, instead of calling
            // GetInt32, which throws on NULL.
            if (!reader.IsDBNull(ZINDEX_COALTYPEID))
            {
                coalType.CoalTypeID = reader.GetInt32(ZINDEX_COALTYPEID);
            }
            int ZINDEX_LOCATIONID = reader.GetOrdinal(CoalTypeResources.PropertyLocationID);
            if (!reader.IsDBNull(ZINDEX_LOCATIONID))
            {
                coalType.LocationID = reader.GetInt32(ZINDEX_LOCATIONID);
            }
            // String columns use GetString; a NULL name or description leaves the property
            // untouched.
            int ZINDEX_COALTYPENAME = reader.GetOrdinal(CoalTypeResources.PropertyCoalTypeName);
            if (!reader.IsDBNull(ZINDEX_COALTYPENAME))
            {
                coalType.CoalTypeName = reader.GetString(ZINDEX_COALTYPENAME);
            }
            int ZINDEX_COALTYPEDESCRIPTION = reader.GetOrdinal(CoalTypeResources.PropertyCoalTypeDescription);
            if (!reader.IsDBNull(ZINDEX_COALTYPEDESCRIPTION))
            {
                coalType.CoalTypeDescription = reader.GetString(ZINDEX_COALTYPEDESCRIPTION);
            }
            // GetBoolean, GetInt32 and GetDateTime do not convert, so each column's SQL type must
            // match the getter used for it.
            int ZINDEX_ACTIVE = reader.GetOrdinal(CoalTypeResources.PropertyActive);
            if (!reader.IsDBNull(ZINDEX_ACTIVE))
            {
                coalType.Active = reader.GetBoolean(ZINDEX_ACTIVE);
            }
            int ZINDEX_FLAGS = reader.GetOrdinal(CoalTypeResources.PropertyFlags);
            if (!reader.IsDBNull(ZINDEX_FLAGS))
            {
                coalType.Flags = reader.GetInt32(ZINDEX_FLAGS);
            }
            // CreatedOn and LastUpdatedOn are copied as returned, with no time-zone conversion
            // here.
            int ZINDEX_CREATEDON = reader.GetOrdinal(CoalTypeResources.PropertyCreatedOn);
            if (!reader.IsDBNull(ZINDEX_CREATEDON))
            {
                coalType.CreatedOn = reader.GetDateTime(ZINDEX_CREATEDON);
            }
            int ZINDEX_CREATEDBY = reader.GetOrdinal(CoalTypeResources.PropertyCreatedBy);
            if (!reader.IsDBNull(ZINDEX_CREATEDBY))
            {
                coalType.CreatedBy = reader.GetString(ZINDEX_CREATEDBY);
            }
            int ZINDEX_LASTUPDATEDON = reader.GetOrdinal(CoalTypeResources.PropertyLastUpdatedOn);
            if (!reader.IsDBNull(ZINDEX_LASTUPDATEDON))
            {
                coalType.LastUpdatedOn = reader.GetDateTime(ZINDEX_LASTUPDATEDON);
            }
            int ZINDEX_LASTUPDATEDBY = reader.GetOrdinal(CoalTypeResources.PropertyLastUpdatedBy);
            if (!reader.IsDBNull(ZINDEX_LASTUPDATEDBY))
            {
                coalType.LastUpdatedBy = reader.GetString(ZINDEX_LASTUPDATEDBY);
            }
            return coalType;
        }
    }
    
    /// <summary>
    /// Builds the command for the get-all query, a stored procedure bound with no parameters.
    /// </summary>
    internal sealed class GetAllFromCoalTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the database command and supplies the parameter
        /// information required to return a row from the database.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is ignored because no parameters are bound.
            return db.GetStoredProcCommand(CoalTypeResources.GetAllFromCoalType);
        }

        /// <summary>
        /// Maps the name of a command parameter to the name of a property on the domain object.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters to map, every name counts as unknown and throws
            // ArgumentException, including a name that HandleSqlException takes from a state-1
            // error.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
        }
    }
    
    /// <summary>
    /// Reads the same ten columns, in the same way, as GetAllFromCoalTypeFactory, and is used for
    /// the single-row lookup by ID.
    /// </summary>
    internal sealed class GetCoalTypeByCoalTypeIDFactory : IDomainObjectFactory<CoalType>
    {
        /// <summary>
        /// Creates a new CoalType.
        /// </summary>
        public CoalType Construct(IDataReader reader)
        {
            CoalType coalType = new CoalType();

            // Each column is found by name and skipped when NULL, as in the get-all reader.
            int ZINDEX_COALTYPEID = reader.GetOrdinal(CoalTypeResources.PropertyCoalTypeID);
            if (!reader.IsDBNull(ZINDEX_COALTYPEID))
            {
                coalType.CoalTypeID = reader.GetInt32(ZINDEX_COALTYPEID);
            }
            int ZINDEX_LOCATIONID = reader.GetOrdinal(CoalTypeResources.PropertyLocationID);
            if (!reader.IsDBNull(ZINDEX_LOCATIONID))
            {
                coalType.LocationID = reader.GetInt32(ZINDEX_LOCATIONID);
            }
            int ZINDEX_COALTYPENAME = reader.GetOrdinal(CoalTypeResources.PropertyCoalTypeName);
            if (!reader.IsDBNull(ZINDEX_COALTYPENAME))
            {
                coalType.CoalTypeName = reader.GetString(ZINDEX_COALTYPENAME);
            }
            int ZINDEX_COALTYPEDESCRIPTION = reader.GetOrdinal(CoalTypeResources.PropertyCoalTypeDescription);
            if (!reader.IsDBNull(ZINDEX_COALTYPEDESCRIPTION))
            {
                coalType.CoalTypeDescription = reader.GetString(ZINDEX_COALTYPEDESCRIPTION);
            }
            int ZINDEX_ACTIVE = reader.GetOrdinal(CoalTypeResources.PropertyActive);
            if (!reader.IsDBNull(ZINDEX_ACTIVE))
            {
                coalType.Active = reader.GetBoolean(ZINDEX_ACTIVE);
            }
            int ZINDEX_FLAGS = reader.GetOrdinal(CoalTypeResources.PropertyFlags);
            if (!reader.IsDBNull(ZINDEX_FLAGS))
            {
                coalType.Flags = reader.GetInt32(ZINDEX_FLAGS);
            }
            int ZINDEX_CREATEDON = reader.GetOrdinal(CoalTypeResources.PropertyCreatedOn);
            if (!reader.IsDBNull(ZINDEX_CREATEDON))
            {
                coalType.CreatedOn = reader.GetDateTime(ZINDEX_CREATEDON);
            }
            int ZINDEX_CREATEDBY = reader.GetOrdinal(CoalTypeResources.PropertyCreatedBy);
            if (!reader.IsDBNull(ZINDEX_CREATEDBY))
            {
                coalType.CreatedBy = reader.GetString(ZINDEX_CREATEDBY);
            }
            int ZINDEX_LASTUPDATEDON = reader.GetOrdinal(CoalTypeResources.PropertyLastUpdatedOn);
            if (!reader.IsDBNull(ZINDEX_LASTUPDATEDON))
            {
                coalType.LastUpdatedOn = reader.GetDateTime(ZINDEX_LASTUPDATEDON);
            }
            int ZINDEX_LASTUPDATEDBY = reader.GetOrdinal(CoalTypeResources.PropertyLastUpdatedBy);
            if (!reader.IsDBNull(ZINDEX_LASTUPDATEDBY))
            {
                coalType.LastUpdatedBy = reader.GetString(ZINDEX_LASTUPDATEDBY);
            }
            return coalType;
        }
    }
    
    /// <summary>
    /// Builds the by-ID command with one Int32 parameter.
    /// </summary>
    internal sealed class GetCoalTypeByCoalTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the database command and supplies the parameter
        /// information required to return a row from the database.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int coalTypeID)
        {
            DbCommand commandWrapper = db.GetStoredProcCommand(CoalTypeResources.GetCoalTypeByCoalTypeID);

            // The ID is always bound with its value, so an ID of 0 is sent as 0, not as NULL.
            db.AddInParameter(commandWrapper, CoalTypeResources.ParameterCoalTypeID, DbType.Int32, coalTypeID);

            return commandWrapper;
        }

        /// <summary>
        /// Maps the name of a command parameter to the name of a property on the domain object.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the ID parameter is known; any other name in a state-1 message throws
            // ArgumentException.
            switch (dbParameter)
            {
                case CoalTypeResources.ParameterCoalTypeID:
                    return CoalTypeResources.PropertyCoalTypeID;
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    /// <summary>
    /// Row reader for the search procedure. It reads the same ten columns as the other readers,
    /// plus RCount.
    /// </summary>
    internal class GetCoalTypeSearchFactory : IDomainObjectFactory<CoalType>
    {
        /// <summary>
        /// Creates a new CoalTypes.
        /// </summary>
        public CoalType Construct(IDataReader reader)
        {
            CoalType coalType = new CoalType();
            // RCount is read first, and a result set without that column makes GetOrdinal throw,
            // so this factory only fits the search procedure's output.
            int ZINDEX_RCOUNT = reader.GetOrdinal(CoalTypeResources.PropertyRCount);
            if (!reader.IsDBNull(ZINDEX_RCOUNT))
            {
                coalType.RCount = reader.GetInt32(ZINDEX_RCOUNT);
            }
            int ZINDEX_COALTYPEID = reader.GetOrdinal(CoalTypeResources.PropertyCoalTypeID);
            if (!reader.IsDBNull(ZINDEX_COALTYPEID))
            {
                coalType.CoalTypeID = reader.GetInt32(ZINDEX_COALTYPEID);
            }
            int ZINDEX_LOCATIONID = reader.GetOrdinal(CoalTypeResources.PropertyLocationID);
            if (!reader.IsDBNull(ZINDEX_LOCATIONID))
            {
                coalType.LocationID = reader.GetInt32(ZINDEX_LOCATIONID);
            }
            int ZINDEX_COALTYPENAME = reader.GetOrdinal(CoalTypeResources.PropertyCoalTypeName);
            if (!reader.IsDBNull(ZINDEX_COALTYPENAME))
            {
                coalType.CoalTypeName = reader.GetString(ZINDEX_COALTYPENAME);
            }
            int ZINDEX_COALTYPEDESCRIPTION = reader.GetOrdinal(CoalTypeResources.PropertyCoalTypeDescription);
            if (!reader.IsDBNull(ZINDEX_COALTYPEDESCRIPTION))
            {
                coalType.CoalTypeDescription = reader.GetString(ZINDEX_COALTYPEDESCRIPTION);
            }
            int ZINDEX_ACTIVE = reader.GetOrdinal(CoalTypeResources.PropertyActive);
            if (!reader.IsDBNull(ZINDEX_ACTIVE))
            {
                coalType.Active = reader.GetBoolean(ZINDEX_ACTIVE);
            }
            int ZINDEX_FLAGS = reader.GetOrdinal(CoalTypeResources.PropertyFlags);
            if (!reader.IsDBNull(ZINDEX_FLAGS))
            {
                coalType.Flags = reader.GetInt32(ZINDEX_FLAGS);
            }
            int ZINDEX_CREATEDON = reader.GetOrdinal(CoalTypeResources.PropertyCreatedOn);
            if (!reader.IsDBNull(ZINDEX_CREATEDON))
            {
                coalType.CreatedOn = reader.GetDateTime(ZINDEX_CREATEDON);
            }
            int ZINDEX_CREATEDBY = reader.GetOrdinal(CoalTypeResources.PropertyCreatedBy);
            if (!reader.IsDBNull(ZINDEX_CREATEDBY))
            {
                coalType.CreatedBy = reader.GetString(ZINDEX_CREATEDBY);
            }
            int ZINDEX_LASTUPDATEDON = reader.GetOrdinal(CoalTypeResources.PropertyLastUpdatedOn);
            if (!reader.IsDBNull(ZINDEX_LASTUPDATEDON))
            {
                coalType.LastUpdatedOn = reader.GetDateTime(ZINDEX_LASTUPDATEDON);
            }
            int ZINDEX_LASTUPDATEDBY = reader.GetOrdinal(CoalTypeResources.PropertyLastUpdatedBy);
            if (!reader.IsDBNull(ZINDEX_LASTUPDATEDBY))
            {
                coalType.LastUpdatedBy = reader.GetString(ZINDEX_LASTUPDATEDBY);
            }
            return coalType;
        }
    }

    /// <summary>
    /// Holds the search criteria, paging and sort values as one object, because ISelectionFactory
    /// passes a single identity argument. Every property is nullable or a string, so a criterion
    /// that is not set stays null.
    /// </summary>
    internal class GetCoalTypeSearchIdentity
    {
        /// <summary>
        /// Constructor for search
        /// </summary>
        public GetCoalTypeSearchIdentity(int? coalTypeID, int? locationID, string coalTypeName,string coalTypeDescription, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            // Values are stored as given. No paging defaults or checks are applied here, so a null
            // CurrentPage or PageSize stays null.
            CoalTypeID = coalTypeID;
            LocationID = locationID;
            CoalTypeName = coalTypeName;
            CoalTypeDescription = coalTypeDescription;
            Active = active;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// Auto-assigned properties
        /// </summary>
        public int? CoalTypeID
        {
            get;
            set;
        }
        public int? LocationID
        {
            get;
            set;
        }
        public string CoalTypeName
        {
            get;
            set;
        }
        public string CoalTypeDescription
        {
            get;
            set;
        }
        public bool? Active
        {
            get;
            set;
        }
        public int? Flags
        {
            get;
            set;
        }
        public int? CurrentPage
        {
            get;
            set;
        }
        public int? PageSize
        {
            get;
            set;
        }
        public string SortBy
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Builds the search command by binding all nine identity values in order.
    /// </summary>
    internal sealed class GetCoalTypeSearchSelectionFactory : ISelectionFactory<GetCoalTypeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the database command and supplies the parameter
        /// information required to return a row from the database.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetCoalTypeSearchIdentity domainObject)
        {
            DbCommand commandWrapper = db.GetStoredProcCommand(CoalTypeResources.GetCoalTypeSearch);
            // Unlike the update factory, this one binds values without null checks, handing each
            // null criterion to AddInParameter as it is.
            db.AddInParameter(commandWrapper, CoalTypeResources.ParameterCoalTypeID, DbType.Int32, domainObject.CoalTypeID);
            db.AddInParameter(commandWrapper, CoalTypeResources.ParameterLocationID, DbType.Int32, domainObject.LocationID);
            db.AddInParameter(commandWrapper, CoalTypeResources.ParameterCoalTypeName, DbType.String, domainObject.CoalTypeName);
            db.AddInParameter(commandWrapper, CoalTypeResources.ParameterCoalTypeDescription, DbType.String, domainObject.CoalTypeDescription);
            db.AddInParameter(commandWrapper, CoalTypeResources.ParameterActive, DbType.Boolean, domainObject.Active);
            db.AddInParameter(commandWrapper, CoalTypeResources.ParameterFlags, DbType.Int32, domainObject.Flags);
            // CurrentPage, PageSize and SortBy are passed through untouched; no range check
            // happens here, so a zero or negative page size is sent as given.
            db.AddInParameter(commandWrapper, CoalTypeResources.ParameterCurrentPage, DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(commandWrapper, CoalTypeResources.ParameterPageSize, DbType.Int32, domainObject.PageSize);
            db.AddInParameter(commandWrapper, CoalTypeResources.ParameterSortBy, DbType.String, domainObject.SortBy);

            return commandWrapper;
        }

        /// <summary>
        /// Maps the name of a command parameter to the name of a property on the domain object.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps the paging and sort parameters too, so a state-1 error about them names
            // PropertyCurrentPage, PropertyPageSize or PropertySortBy.
            switch (dbParameter)
            {
                case CoalTypeResources.ParameterCoalTypeID:
                    return CoalTypeResources.PropertyCoalTypeID;
                case CoalTypeResources.ParameterLocationID:
                    return CoalTypeResources.PropertyLocationID;
                case CoalTypeResources.ParameterCoalTypeName:
                    return CoalTypeResources.PropertyCoalTypeName;
                case CoalTypeResources.ParameterCoalTypeDescription:
                    return CoalTypeResources.PropertyCoalTypeDescription;
                case CoalTypeResources.ParameterActive:
                    return CoalTypeResources.PropertyActive;
                case CoalTypeResources.ParameterFlags:
                    return CoalTypeResources.PropertyFlags;
                case CoalTypeResources.ParameterCurrentPage:
                    return CoalTypeResources.PropertyCurrentPage;
                case CoalTypeResources.ParameterPageSize:
                    return CoalTypeResources.PropertyPageSize;
                case CoalTypeResources.ParameterSortBy:
                    return CoalTypeResources.PropertySortBy;
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
