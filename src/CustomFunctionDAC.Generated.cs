/*
 * Builds the stored-procedure commands and row readers that move CustomFunction entities between
 * the program and SQL Server through the Enterprise Library Database object.
 * CustomFunctionRepository is the entry point. Each public method creates a factory and hands it
 * to an inherited Find, FindOne, Add, Remove or Save overload. On a SqlException it passes that
 * same factory to HandleSqlException, which turns the database parameter named in an error message
 * back into an entity property name. The insert factory returns the new key through an output
 * parameter, which SetNewID copies back onto the entity.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Class InsertFactory.
    /// </summary>
    internal sealed class CustomFunctionInsertFactory : IInsertFactory<CustomFunction>, IDbToBusinessEntityNameMapper
    {

        #region IInsertFactory Members

        /// <summary>
        /// Constructs the insert command.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="customFunction">The customFunction.</param>
        /// <returns>A SqlCommand object.</returns>
        public DbCommand ConstructInsertCommand(Database database, CustomFunction customFunction)
        {
            // Every parameter below is added by name. Each name must match a parameter of the
            // InsertCustomFunction procedure and a case in MapDbParameterToBusinessEntityProperty,
            // which turns the name back into a property name when a validation error comes back.
            DbCommand command = null;

            command = database.GetStoredProcCommand(
                "InsertCustomFunction");

            // Each string or nullable property takes one of two branches. When it is null, the
            // parameter is still added, only without a value, so the command carries the same set
            // of parameter names either way.
            if (customFunction.CreatedBy == null)
            {
                database.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                database.AddInParameter(command, "createdBy", DbType.String, customFunction.CreatedBy);
            }
            if (!customFunction.CreatedOn.HasValue)
            {
                database.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                database.AddInParameter(command, "createdOn", DbType.DateTime, customFunction.CreatedOn);
            }
            // customFunctionID is registered as an output parameter rather than an input, because
            // the key comes back from the procedure. SetNewID reads it from this same command once
            // the command has run.
            database.AddOutParameter(command,
                "customFunctionID",
                DbType.Int32,
                customFunction.CustomFunctionID);
            if (customFunction.CustomFunctionName == null)
            {
                database.AddInParameter(command, "customFunctionName", DbType.String);
            }
            else
            {
                database.AddInParameter(command, "customFunctionName", DbType.String, customFunction.CustomFunctionName);
            }
            if (customFunction.LastUpdatedBy == null)
            {
                database.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                database.AddInParameter(command, "lastUpdatedBy", DbType.String, customFunction.LastUpdatedBy);
            }
            if (!customFunction.LastUpdatedOn.HasValue)
            {
                database.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                database.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, customFunction.LastUpdatedOn);
            }
            // LocationID has no null branch, so the entity's current value is sent as is.
            database.AddInParameter(command,
                "locationID",
                DbType.Int32,
                customFunction.LocationID);

            // The command is returned without being executed. Running it is left to the caller,
            // and SetNewID depends on that run having happened on this same command object.
            return command;
        }

        /// <summary>
        /// Sets the new ID.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="command">The command.</param>
        /// <param name="customFunction">The customFunction.</param>
        public void SetNewID(Database database, DbCommand command, CustomFunction customFunction)
        {
            // The output value is only available after the insert command has executed. A DBNull
            // value here would make the (int) cast throw InvalidCastException.
            int newCustomFunctionID = (int)database.GetParameterValue(
                command,
                "customFunctionID");
            // SetNewID writes to the entity object it is given, so whoever holds that object sees
            // the new key.
            customFunction.CustomFunctionID = (int)newCustomFunctionID;
        }
        #endregion

        #region IDbToBusinessEntityMapper Members

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The Name of the BusinessEntity Property</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // HandleSqlException uses this to translate the name found before the ':' in a
            // validation message. customFunctionID is the output parameter and has no case here,
            // so a message naming it lands in the default branch.
            switch (dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "customFunctionName":
                    return "CustomFunctionName";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                default:
                    // An unknown name raises ArgumentException. The resource text, formatted with
                    // no arguments, becomes the message, and dbParameter is passed as the
                    // paramName argument, so the rejected name travels with the exception.
                    throw new ArgumentException(
                        String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }

    /// <summary>
    /// Class CustomFunctionRepository.
    /// </summary>
    public sealed class CustomFunctionRepository : Repository<CustomFunction>
    {
        /// <summary>The database name</summary>
        private string databaseName;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomFunctionRepository"/> class.
        /// </summary>
        /// <param name="databaseName">Database name</param>
        public CustomFunctionRepository(string databaseName)
            : base(databaseName)
        {
            // Stored alongside the same name that the constructor passes to the base Repository.
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Gets all from customFunction.
        /// </summary>
        /// <returns>A collection of each CustomFunction in the repository.</returns>
        public List<CustomFunction> GetAllFromCustomFunction()
        {

            // The factory is declared outside the try so that the catch block can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromCustomFunctionSelectionFactory();

            try
            {
                // NullableIdentity carries no filter. The GetAllFromCustomFunction command built
                // for it takes no parameters.
                NullableIdentity identity = new NullableIdentity();

                // Find is inherited from Repository. It receives the command builder, the row
                // builder and the identity to hand to the command builder.
                return Find(
                    selectionFactory,
                    new GetAllFromCustomFunctionFactory(),
                    identity);
            }
                catch(SqlException e)
            {
                // HandleSqlException throws on every path, so a SqlException never reaches the
                // return below. Exceptions other than SqlException are not caught here and
                // propagate unchanged.
                HandleSqlException(e, selectionFactory);
            }

            // The compiler needs a return after the catch because it cannot tell that
            // HandleSqlException always throws.
            return new List<CustomFunction>();
        }

        /// <summary>
        /// GetCustomFunctionByCustomFunctionID
        /// </summary>
        /// <param name="customFunctionIDField">The customFunctionIDField.</param>
        /// <returns>The matching CustomFunction.</returns>
        public CustomFunction GetCustomFunctionByCustomFunctionID(int customFunctionIDField)
        {

            // The key is a plain int, so the selection factory is typed ISelectionFactory<int> and
            // receives customFunctionIDField directly as its parameter value.
            ISelectionFactory<int> selectionFactory = new GetCustomFunctionByCustomFunctionIDSelectionFactory();

            try
            {
                // FindOne is the inherited single-result lookup. How it treats zero or several
                // matching rows is decided in Repository, not in this method.
                return FindOne(
                    selectionFactory,
                    new GetCustomFunctionByCustomFunctionIDFactory(),
                    customFunctionIDField);
            }
                catch(SqlException e)
            {
                // The ID selection factory accepts only customFunctionID as a parameter name, so a
                // validation error naming anything else ends in ArgumentException.
                HandleSqlException(e, selectionFactory);
            }

            // As in GetAllFromCustomFunction, this return exists only to satisfy the compiler
            // after a catch that always throws.
            return new CustomFunction();
        }

        /// <summary>
        /// GetCustomFunctionByLocationID
        /// </summary>
        /// <param name="locationIDField">The locationIDField.</param>
        /// <returns>The matching CustomFunction.</returns>
        public CustomFunction GetCustomFunctionByLocationID(int locationIDField)
        {

            // This lookup is by LocationID, but it still goes through FindOne and returns a single
            // CustomFunction, even though locationID is not the entity's own key.
            ISelectionFactory<int> selectionFactory = new GetCustomFunctionByLocationIDSelectionFactory();

            try
            {
                return FindOne(
                    selectionFactory,
                    new GetCustomFunctionByLocationIDFactory(),
                    locationIDField);
            }
                catch(SqlException e)
            {
                // The location selection factory accepts only locationID when mapping a validation
                // error.
                HandleSqlException(e, selectionFactory);
            }

            return new CustomFunction();
        }

        /// <summary>
        /// GetCustomFunctionSearch
        /// </summary>
        /// <param name="roleID">The roleID.</param>
        /// <param name="customFunctionName">The customFunctionName.</param>
        /// <param name="roleName">The roleName.</param>
        /// <param name="userName">The userName.</param>
        /// <param name="currentPage">The currentPage.</param>
        /// <param name="pageSize">The pageSize.</param>
        /// <param name="sortBy">The sortBy.</param>
        /// <returns>A collection of each CustomFunction in the repository.</returns>
        public List<CustomFunction> GetCustomFunctionSearch(int? roleID, string customFunctionName, string roleName, string userName, int? currentPage, int? pageSize, string sortBy)
        {

            // Search filters and paging values travel together in one
            // GetCustomFunctionSearchIdentity, because a selection factory takes a single identity
            // argument.
            ISelectionFactory<GetCustomFunctionSearchIdentity> selectionFactory = new GetCustomFunctionSearchSelectionFactory();

            try
            {
                // The arguments are copied into the identity unchanged, with nulls kept. No
                // defaults are filled in for currentPage, pageSize or sortBy.
                GetCustomFunctionSearchIdentity identity = new GetCustomFunctionSearchIdentity( roleID, customFunctionName, roleName, userName, currentPage, pageSize, sortBy);

                // GetCustomFunctionSearchFactory also reads RCount, so each returned entity
                // carries the match count alongside its own fields.
                return Find(
                    selectionFactory,
                    new GetCustomFunctionSearchFactory(),
                    identity);
            }
                catch(SqlException e)
            {
                // A validation message from the search procedure is mapped through the search
                // selection factory. That factory knows the seven filter and paging names.
                HandleSqlException(e, selectionFactory);
            }

            return new List<CustomFunction>();
        }

        /// <summary>
        /// Adds the specified customFunction.
        /// </summary>
        public void Add(CustomFunction customFunction)
        {
            // The variable keeps the concrete type. The same object then serves as the
            // IInsertFactory for the base Add and as the IDbToBusinessEntityNameMapper for
            // HandleSqlException.
            CustomFunctionInsertFactory insertFactory = new CustomFunctionInsertFactory();

            try
            {
               // With two arguments this call resolves to the inherited Add overload, not back to
               // this one-argument method, so it does not recurse.
               Add(insertFactory, customFunction);
            }
            catch(SqlException e)
            {
                // Insert errors are mapped with the insert factory's names, which do not include
                // customFunctionID.
                HandleSqlException(e, insertFactory);
            }
        }

        /// <summary>
        /// Deletes the specified customFunction.
        /// </summary>
        public void Remove(int customFunctionID)
        {
            // Deletion needs only the key. The factory also acts as the mapper in the catch below.
            IDeleteFactory<int> deleteFactory = new CustomFunctionDeleteFactory();

            try
            {
                // This call resolves to the inherited two-argument Remove overload.
                Remove(deleteFactory, customFunctionID);
            }
            catch(SqlException e)
            {
                HandleSqlException(e, deleteFactory);
            }
        }

        /// <summary>
        /// Saves the specified customFunction.
        /// </summary>
        public void Save(CustomFunction customFunction)
        {
            // Saving uses the update factory, which sends customFunctionID as an input that
            // identifies the row to change.
            CustomFunctionUpdateFactory updateFactory = new CustomFunctionUpdateFactory();

            try
            {
                // This call resolves to the inherited two-argument Save overload, following the
                // same pattern as Add and Remove.
                Save(updateFactory, customFunction);
            }
            catch(SqlException e)
            {
                HandleSqlException(e, updateFactory);
            }
        }

        /// <summary>
        /// Handles the sql exception.
        /// </summary>
        /// <param name="ex">The SqlException.</param>
        /// <param name="mapper">The mapper.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised by the stored procedures themselves, matched against
            // SqlUserRaisedError, are examined further. Every other SqlException becomes a
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The error State tells which kind of user-raised error this is. ValidationError
                // and ConcurrencyViolationError are translated. Any other State leaves the switch
                // and falls to the generic failure below.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is split on ':'. The parameter name comes
                        // before the colon and the detail after it. For example,
                        // 'locationID:required' gives ['locationID', 'required'], and the insert
                        // mapper turns 'locationID' into 'LocationID'. A message with no colon
                        // yields a single element, and reading index 1 then throws
                        // IndexOutOfRangeException. With several colons, only the first two pieces
                        // are used.
                        string[] dbParameterNameValuePair = ex.Errors[0].Message.Split(new char[]{':'});
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(dbParameterNameValuePair[0]), dbParameterNameValuePair[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency errors keep the server's message and wrap the SqlException
                        // as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for non-user errors and for user errors with an unlisted State. The original
            // exception is wrapped. Because of this throw, no path through this method returns
            // normally.
            throw new RepositoryFailureException(ex);
        }
    }

    /// <summary>
    /// Class UpdateFactory.
    /// </summary>
    internal class CustomFunctionUpdateFactory : IUpdateFactory<CustomFunction>, IDbToBusinessEntityNameMapper
    {

        #region IUpdateFactory Members

        /// <summary>
        /// Constructs the update command that would handle the update of the given customFunction.
        /// </summary>
        /// <param name="database">The database to add the command to.</param>
        /// <param name="customFunction">The customFunction.</param>
        /// <returns>A SqlCommand object.</returns>
        public DbCommand ConstructUpdateCommand(Database database, CustomFunction customFunction)
        {
            // Mirrors ConstructInsertCommand parameter by parameter, with the same
            // null-means-no-value branching, but builds an UpdateCustomFunction call.
            DbCommand command = null;

            command = database.GetStoredProcCommand(
                "UpdateCustomFunction");

            if (customFunction.CreatedBy == null)
            {
                database.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                database.AddInParameter(command, "createdBy", DbType.String, customFunction.CreatedBy);
            }
            if (!customFunction.CreatedOn.HasValue)
            {
                database.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                database.AddInParameter(command, "createdOn", DbType.DateTime, customFunction.CreatedOn);
            }
            // Unlike the insert, customFunctionID is an input here, because it selects the row to
            // update. The entity must therefore already hold its key.
            database.AddInParameter(command,
                "customFunctionID",
                DbType.Int32,
                customFunction.CustomFunctionID);
            if (customFunction.CustomFunctionName == null)
            {
                database.AddInParameter(command, "customFunctionName", DbType.String);
            }
            else
            {
                database.AddInParameter(command, "customFunctionName", DbType.String, customFunction.CustomFunctionName);
            }
            if (customFunction.LastUpdatedBy == null)
            {
                database.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                database.AddInParameter(command, "lastUpdatedBy", DbType.String, customFunction.LastUpdatedBy);
            }
            if (!customFunction.LastUpdatedOn.HasValue)
            {
                database.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                database.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, customFunction.LastUpdatedOn);
            }
            // As in the insert, LocationID is sent without a null branch.
            database.AddInParameter(command,
                "locationID",
                DbType.Int32,
                customFunction.LocationID);

            // The command is returned unexecuted for the inherited Save to run.
            return command;
        }
        #endregion

        #region IDbToBusinessEntityMapper Members

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The Name of the BusinessEntity Property</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Same cases as the insert mapper plus customFunctionID. Here it is an input to
            // UpdateCustomFunction, so it can appear in a validation message.
            switch (dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "customFunctionID":
                    return "CustomFunctionID";
                case "customFunctionName":
                    return "CustomFunctionName";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                default:
                    throw new ArgumentException(
                        String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }

    /// <summary>
    /// Class GetAllFromCustomFunctionFactory.
    /// </summary>
    internal class GetAllFromCustomFunctionFactory : IDomainObjectFactory<CustomFunction>
    {

        #region IDomainObjectFactory Members

        /// <summary>
        /// Constructs a CustomFunction.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public CustomFunction Construct(IDataReader reader)
        {
            // Starts from a new entity. Any column that is DBNull leaves the matching property at
            // the value the constructor gave it.
            CustomFunction customFunction = new CustomFunction();
            // Each of the seven fixed columns is found with GetOrdinal. A result set missing any
            // of them makes this method throw IndexOutOfRangeException before an entity is
            // returned.
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                customFunction.CreatedBy = reader.GetString(ordinalCreatedBy);
            }
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                customFunction.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }
            int ordinalCustomFunctionID = reader.GetOrdinal("CustomFunctionID");
            if (!reader.IsDBNull(ordinalCustomFunctionID))
            {
                customFunction.CustomFunctionID = reader.GetInt32(ordinalCustomFunctionID);
            }
            int ordinalCustomFunctionName = reader.GetOrdinal("CustomFunctionName");
            if (!reader.IsDBNull(ordinalCustomFunctionName))
            {
                customFunction.CustomFunctionName = reader.GetString(ordinalCustomFunctionName);
            }
            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                customFunction.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }
            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                customFunction.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            }
            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID))
            {
                customFunction.LocationID = reader.GetInt32(ordinalLocationID);
            }
            // Description is read only when the row has more than eight columns. The seven fixed
            // columns plus Description make eight, which fails this test. A search row carrying
            // Description and RCount has nine columns and passes.
            if (reader.FieldCount > 8)
            {
                var ordinalDescription = reader.GetOrdinal("Description");
                if (!reader.IsDBNull(ordinalDescription))
                {
                    customFunction.Description = reader.GetString(ordinalDescription);
                }
            }
            return customFunction;
        }
        #endregion
    }

    /// <summary>
    /// Class GetCustomFunctionByCustomFunctionIDFactory.
    /// </summary>
    internal sealed class GetCustomFunctionByCustomFunctionIDFactory : IDomainObjectFactory<CustomFunction>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Constructs a CustomFunction.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public CustomFunction Construct(IDataReader reader)
        {
            // Reads the same seven columns as GetAllFromCustomFunctionFactory in a different
            // order. The order does not matter, since every column is found by name.
            CustomFunction customFunction = new CustomFunction();
            int ordinalCustomFunctionID = reader.GetOrdinal("CustomFunctionID");
            if (!reader.IsDBNull(ordinalCustomFunctionID))
            {
                customFunction.CustomFunctionID = reader.GetInt32(ordinalCustomFunctionID);
            }
            int ordinalCustomFunctionName = reader.GetOrdinal("CustomFunctionName");
            if (!reader.IsDBNull(ordinalCustomFunctionName))
            {
                customFunction.CustomFunctionName = reader.GetString(ordinalCustomFunctionName);
            }
            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID))
            {
                customFunction.LocationID = reader.GetInt32(ordinalLocationID);
            }
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                customFunction.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                customFunction.CreatedBy = reader.GetString(ordinalCreatedBy);
            }
            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                customFunction.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            }
            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                customFunction.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }
            // Same FieldCount > 8 test as GetAllFromCustomFunctionFactory, so Description is read
            // only from rows with nine or more columns.
            if (reader.FieldCount > 8)
            {
                var ordinalDescription = reader.GetOrdinal("Description");
                if (!reader.IsDBNull(ordinalDescription))
                {
                    customFunction.Description = reader.GetString(ordinalDescription);
                }
            }
            return customFunction;
        }
        #endregion
    }

    /// <summary>
    /// Class GetCustomFunctionByCustomFunctionIDSelectionFactory.
    /// </summary>
    internal sealed class GetCustomFunctionByCustomFunctionIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory Members

        /// <summary>
        /// Constructs the SelectCommand.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="customFunctionID">The customFunctionID.</param>
        /// <returns>A SqlCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database database, int customFunctionID)
        {
            DbCommand command = null;

            command = database
                .GetStoredProcCommand("GetCustomFunctionByCustomFunctionID");
            // The single input is named customFunctionID. It is the only name the mapper below
            // accepts.
            database.AddInParameter(command, "customFunctionID", DbType.Int32, customFunctionID);

            return command;
        }

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The Name of the BusinessEntity Property</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The name is returned as given. Anything else, including null, falls through to the
            // ArgumentException.
            if(dbParameter == "customFunctionID")
            {
                return "customFunctionID";
            }
            throw new ArgumentException( String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ),  dbParameter);
        }
        #endregion
    }

    /// <summary>
    /// Class GetCustomFunctionByLocationIDFactory.
    /// </summary>
    internal sealed class GetCustomFunctionByLocationIDFactory : IDomainObjectFactory<CustomFunction>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Constructs a CustomFunction.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public CustomFunction Construct(IDataReader reader)
        {
            // Column handling is identical to GetCustomFunctionByCustomFunctionIDFactory. Only the
            // procedure that produced the row differs.
            CustomFunction customFunction = new CustomFunction();
            int ordinalCustomFunctionID = reader.GetOrdinal("CustomFunctionID");
            if (!reader.IsDBNull(ordinalCustomFunctionID))
            {
                customFunction.CustomFunctionID = reader.GetInt32(ordinalCustomFunctionID);
            }
            int ordinalCustomFunctionName = reader.GetOrdinal("CustomFunctionName");
            if (!reader.IsDBNull(ordinalCustomFunctionName))
            {
                customFunction.CustomFunctionName = reader.GetString(ordinalCustomFunctionName);
            }
            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID))
            {
                customFunction.LocationID = reader.GetInt32(ordinalLocationID);
            }
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                customFunction.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                customFunction.CreatedBy = reader.GetString(ordinalCreatedBy);
            }
            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                customFunction.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            }
            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                customFunction.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }
            if (reader.FieldCount > 8)
            {
                var ordinalDescription = reader.GetOrdinal("Description");
                if (!reader.IsDBNull(ordinalDescription))
                {
                    customFunction.Description = reader.GetString(ordinalDescription);
                }
            }
            return customFunction;
        }
        #endregion
    }

    /// <summary>
    /// Class GetCustomFunctionByLocationIDSelectionFactory.
    /// </summary>
    internal sealed class GetCustomFunctionByLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory Members

        /// <summary>
        /// Constructs the SelectCommand.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="locationID">The locationID.</param>
        /// <returns>A SqlCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database database, int locationID)
        {
            DbCommand command = null;

            command = database
                .GetStoredProcCommand("GetCustomFunctionByLocationID");
            // locationID is the only parameter and the only name the mapper below accepts.
            database.AddInParameter(command, "locationID", DbType.Int32, locationID);

            return command;
        }

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The Name of the BusinessEntity Property</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The name is returned as given. Any other value, null included, throws
            // ArgumentException.
            if(dbParameter == "locationID")
            {
                return "locationID";
            }
            throw new ArgumentException( String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ),  dbParameter);
        }
        #endregion
    }

    /// <summary>
    /// Class GetAllFromCustomFunctionSelectionFactory.
    /// </summary>
    internal sealed class GetAllFromCustomFunctionSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory Members

        /// <summary>
        /// Constructs the SelectCommand.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="nullableIdentity">The nullableIdentity.</param>
        /// <returns>A SqlCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database database, NullableIdentity nullableIdentity)
        {
            DbCommand command = null;

            // No parameters are added, and the NullableIdentity argument is not read.
            command = database
                .GetStoredProcCommand("GetAllFromCustomFunction");

            return command;
        }

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The Name of the BusinessEntity Property</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // GetAllFromCustomFunction takes no parameters, so every name, whatever its value, is
            // rejected with ArgumentException.
            throw new ArgumentException( String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ),  dbParameter);
        }
        #endregion
    }
    /// <summary>
    /// Class GetCustomFunctionSearchIdentity.
    /// </summary>
    internal class GetCustomFunctionSearchIdentity
    {
        /// <summary>
        /// Holds the search arguments in the order GetCustomFunctionSearch receives them.
        /// GetCustomFunctionSearchSelectionFactory reads each property once, when it builds the
        /// command.
        /// </summary>
        public GetCustomFunctionSearchIdentity(int? roleID, string customFunctionName, string roleName, string userName, int? currentPage, int? pageSize, string sortBy)
        {
            RoleID = roleID;
            CustomFunctionName = customFunctionName;
            RoleName = roleName;
            UserName = userName;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int? RoleID { get; set; }
        public string CustomFunctionName { get; set; }
        public string RoleName { get; set; }
        public string UserName { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }

    /// <summary>
    /// Class GetCustomFunctionSearchSelectionFactory.
    /// </summary>
    internal sealed class GetCustomFunctionSearchSelectionFactory : ISelectionFactory<GetCustomFunctionSearchIdentity>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory Members

        /// <summary>
        /// Constructs the SelectCommand.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="identity">The search filters and paging.</param>
        /// <returns>A SqlCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database database, GetCustomFunctionSearchIdentity identity)
        {
            DbCommand command = null;

            command = database
                .GetStoredProcCommand("GetCustomFunctionSearch");
            // Every filter is added with its value as given, null included, without the two-branch
            // null handling the insert and update factories use. These names must match the cases
            // in the mapper below.
            database.AddInParameter(command, "roleID", DbType.Int32, identity.RoleID);
            database.AddInParameter(command, "customFunctionName", DbType.String, identity.CustomFunctionName);
            database.AddInParameter(command, "roleName", DbType.String, identity.RoleName);
            database.AddInParameter(command, "userName", DbType.String, identity.UserName);
            // No range check is made here. Zero, negative or null paging values reach the
            // procedure exactly as the caller passed them.
            database.AddInParameter(command, "currentPage", DbType.Int32, identity.CurrentPage);
            database.AddInParameter(command, "pageSize", DbType.Int32, identity.PageSize);
            database.AddInParameter(command, "sortBy", DbType.String, identity.SortBy);

            return command;
        }

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The Name of the BusinessEntity Property</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each search parameter to the matching identity property name. The switch has no
            // default, so an unmatched name falls through to the throw after it.
            switch (dbParameter)
            {
                case "roleID": return "RoleID";
                case "customFunctionName": return "CustomFunctionName";
                case "roleName": return "RoleName";
                case "userName": return "UserName";
                case "currentPage": return "CurrentPage";
                case "pageSize": return "PageSize";
                case "sortBy": return "SortBy";
            }
            throw new ArgumentException( String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ),  dbParameter);
        }
        #endregion
    }

    /// <summary>
    /// Class GetCustomFunctionSearchFactory.
    /// </summary>
    internal sealed class GetCustomFunctionSearchFactory : IDomainObjectFactory<CustomFunction>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Constructs a CustomFunction.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public CustomFunction Construct(IDataReader reader)
        {
            // A search row holds the GetAllFromCustomFunction columns plus RCount, the number of matches.
            CustomFunction customFunction = new GetAllFromCustomFunctionFactory().Construct(reader);
            // RCount is looked up by name, so a row without that column makes GetOrdinal throw
            // IndexOutOfRangeException. A DBNull count leaves RCount unchanged.
            int ordinalRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinalRCount))
            {
                customFunction.RCount = reader.GetInt32(ordinalRCount);
            }
            return customFunction;
        }
        #endregion
    }
}
