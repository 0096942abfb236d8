using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{

    #region Constructor Factories

    /// <summary>
    /// This class is the concrete implementation of <see cref="IDomainObjectFactory{T}"/> for ObjectMapping.
    /// The main purpose of this class is to construct an ObjectMapping instance from the data in the <see cref="IDataReader"/>.
    /// </summary>
    internal class GetObjectMappingSearchFactory : IDomainObjectFactory<ObjectMapping>
    {
        #region IDomainObjectFactory<ObjectMapping> Members

        /// <summary>
        /// Constructs an instance of ObjectMapping with the information contained in the IDataReader
        /// </summary>
        /// <param name="reader">IDataReader loaded from the "GetObjectMappingSearch" stored procedure.</param>
        /// <returns> An objectMapping entity that contains information from the IDataReader.</returns>
        public ObjectMapping Construct(IDataReader reader)
        {
            var objectMapping = new ObjectMapping();
            // Columns are looked up by name, so the stored procedure's column order can change
            // freely, but a missing or renamed column makes GetOrdinal throw and fails the whole
            // result.
            var ordinalposition = reader.GetOrdinal("RCount");
            // Every column is null-checked before it is read, because the typed getters throw on
            // DBNull; a null column leaves the entity's default value in place.
            if (!reader.IsDBNull(ordinalposition))
            {
                // RCount is read from every row, so each row returned by the paged search must
                // carry it.
                objectMapping.RCount = reader.GetInt32(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("ObjectMappingID");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectMapping.ObjectMappingID = reader.GetInt32(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("ParentBelongsTo");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectMapping.ParentBelongsTo = reader.GetString(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("ParentRecordID");
            if (!reader.IsDBNull(ordinalposition))
            {
                // Record identifiers are read as 64-bit, so the column must be bigint; GetInt64
                // does not widen an int column and throws on a type mismatch.
                objectMapping.ParentRecordID = reader.GetInt64(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("ChildBelongsTo");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectMapping.ChildBelongsTo = reader.GetString(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("ChildRecordID");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectMapping.ChildRecordID = reader.GetInt64(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectMapping.Active = reader.GetBoolean(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectMapping.Flags = reader.GetInt32(ordinalposition);
            }
            ordinalposition = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalposition))
            {
                objectMapping.LastUpdatedOn = reader.GetDateTime(ordinalposition);
            }
            return objectMapping;
        }

        #endregion
    }

    /// <summary>
    /// Carries the search criteria as one object, because the selection factory takes a single
    /// argument; a null member is passed through as a null parameter.
    /// </summary>
    internal class GetObjectMappingSearchIdentity
    {
        public GetObjectMappingSearchIdentity(int? objectMappingID,
                                            string parentBelongsTo,
                                            long? parentRecordID,
                                            string childBelongsTo,
                                            long? childRecordID,
                                            bool? active,
                                            int? flags,
                                            int? currentPage,
                                            int? pageSize,
                                            string sortBy)
        {
            this.ObjectMappingID = objectMappingID;
            this.ParentBelongsTo = parentBelongsTo;
            this.ParentRecordID = parentRecordID;
            this.ChildBelongsTo = childBelongsTo;
            this.ChildRecordID = childRecordID;
            this.Active = active;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public int? ObjectMappingID { get; set; }

        public string ParentBelongsTo { get; set; }

        public long? ParentRecordID { get; set; }

        public string ChildBelongsTo { get; set; }

        public long? ChildRecordID { get; set; }

        public bool? Active { get; set; }

        public int? Flags { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }

    }

    /// <summary>
    /// This class is the concrete implementation of <see cref="ISelectionFactory{T}"/> for ObjectMapping.
    /// The main purpose of this class is to create a <see cref="DbCommand"/> and to prepare it
    /// for exeuction by adding the proper types of <see cref="DbParameter"/>.
    /// </summary>
    internal sealed class GetObjectMappingSearchSelectionFactory : ISelectionFactory<GetObjectMappingSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region IDomainObjectSelectionFactory<ObjectMapping> Members

        /// <summary>
        /// Construct a <see cref="DbCommand"/> that can be used by Enterprise Library functions to query the database.
        /// </summary>
        /// <param name="db">Database used to create the <see cref="DbCommand"/>.</param>
        /// <param name="domainObject">Search criteria for the object mappings.</param>
        /// <returns>The DbCommand object used to execute this command.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetObjectMappingSearchIdentity domainObject)
        {
            // Every parameter is always added, even when null, so the stored procedure receives
            // all ten arguments and decides itself how a null criterion filters.
            var dbCommand = db.GetStoredProcCommand("GetObjectMappingSearch");
            db.AddInParameter(dbCommand, "objectMappingID", DbType.Int32, domainObject.ObjectMappingID);
            db.AddInParameter(dbCommand, "parentBelongsTo", DbType.String, domainObject.ParentBelongsTo);
            db.AddInParameter(dbCommand, "parentRecordID", DbType.Int64, domainObject.ParentRecordID);
            db.AddInParameter(dbCommand, "childBelongsTo", DbType.String, domainObject.ChildBelongsTo);
            db.AddInParameter(dbCommand, "childRecordID", DbType.Int64, domainObject.ChildRecordID);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        /// <summary>
        /// Maps the name of the <see cref="DbParameter"/> to the business domain object
        /// property name.  This assists in handling exceptions raised by the database.
        /// </summary>
        /// <param name="dbParameter"><see cref="DbParameter"/> name raising the error.</param>
        /// <returns>Business Domain Object property name.</returns>
        /// <exception cref="ArgumentException">A mapping does not exist for this <see cref="DbParameter"/>.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Parameter names are case-sensitive here and must match the names used in
            // ConstructSelectCommand; an unknown name throws instead of returning a guess.
            switch (dbParameter)
            {
                case "objectMappingID":
                    return "ObjectMappingID";
                case "parentBelongsTo":
                    return "ParentBelongsTo";
                case "parentRecordID":
                    return "ParentRecordID";
                case "childBelongsTo":
                    return "ChildBelongsTo";
                case "childRecordID":
                    return "ChildRecordID";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // The name of the parameter that failed is passed as the ArgumentException's
                    // paramName, not inserted into the message.
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                            dbParameter);
            }
        }
        #endregion
    }

    /// <summary>
    /// This class is the concrete implementation of <see cref="IDeleteFactory{TIn}"/> for ObjectMapping.
    /// The main purpose of this class is to create a <see cref="DbCommand"/> and to prepare it
    /// for exeuction by adding the proper types of <see cref="DbParameter"/>.
    /// </summary>
    internal sealed class ObjectMappingDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        /// <summary>
        /// Construct a <see cref="DbCommand"/> that can be used by Enterprise Library functions to delete from the database.
        /// </summary>
        /// <param name="db">Database used to create the <see cref="DbCommand"/>.</param>
        /// <param name="objectMappingID">Identifier of the object mapping to delete.</param>
        /// <returns>The DbCommand object used to execute this command.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int objectMappingID)
        {
            var dbCommand = db.GetStoredProcCommand("DeleteObjectMapping");
            db.AddInParameter(dbCommand, "objectMappingID", DbType.Int32, objectMappingID);
            return dbCommand;

        }

        /// <summary>
        /// Maps the name of the <see cref="DbParameter"/> to the business domain object
        /// property name.  This assists in handling exceptions raised by the database.
        /// </summary>
        /// <param name="dbParameter"><see cref="DbParameter"/> name raising the error.</param>
        /// <returns>Business Domain Object property name.</returns>
        /// <exception cref="ArgumentException">A mapping does not exist for this <see cref="DbParameter"/>.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Unlike the other mappers, this returns the name with a lower-case first letter, so
            // the property name reported in a validation error differs from the entity's property.
            switch (dbParameter)
            {
                case "objectMappingID":
                    return "objectMappingID";
                default:
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                             dbParameter);
            }
        }
        #endregion
    }

    /// <summary>
    /// This class is the concrete implementation of <see cref="IInsertFactory{T}"/> for ObjectMapping.
    /// The main purpose of this class is to create a <see cref="DbCommand"/> and to prepare it
    /// for exeuction by adding the proper types of <see cref="DbParameter"/>.
    /// </summary>
    internal sealed class ObjectMappingInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ObjectMapping>
    {
        #region IInsertFactory<ObjectMapping> Members

        /// <summary>
        /// Construct a <see cref="DbCommand"/> that can be used by Enterprise Library functions to insert into the database.
        /// </summary>
        /// <param name="db">Database used to create the <see cref="DbCommand"/>.</param>
        /// <param name="objectMapping">objectMapping business domain object to insert.</param>
        /// <returns>The DbCommand object used to execute this command.</returns>
        public DbCommand ConstructInsertCommand(Database db, ObjectMapping objectMapping)
        {
            var dbCommand = db.GetStoredProcCommand("InsertObjectMapping");
            // A null string is added with no value, so no value reaches the procedure and its own
            // default or null handling applies.
            if (objectMapping.ParentBelongsTo == null)
            {
                db.AddInParameter(dbCommand, "parentBelongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "parentBelongsTo", DbType.String, objectMapping.ParentBelongsTo);
            }

            // The record identifiers are added without a null check, so they go through as they
            // stand.
            db.AddInParameter(dbCommand, "parentRecordID", DbType.Int64, objectMapping.ParentRecordID);
            if (objectMapping.ChildBelongsTo == null)
            {
                db.AddInParameter(dbCommand, "childBelongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "childBelongsTo", DbType.String, objectMapping.ChildBelongsTo);
            }

            db.AddInParameter(dbCommand, "childRecordID", DbType.Int64, objectMapping.ChildRecordID);


            // Active, Flags and LastUpdatedOn follow the same rule: an empty nullable is added
            // with no value.
            if (!objectMapping.Active.HasValue)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, objectMapping.Active);
            }


            if (!objectMapping.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, objectMapping.Flags);
            }


            if (!objectMapping.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, objectMapping.LastUpdatedOn);
            }


            // The new identifier is read back through an output parameter; SetNewID depends on
            // this name being exactly "objectMappingID".
            db.AddOutParameter(dbCommand, "objectMappingID", DbType.Int32, objectMapping.ObjectMappingID);
            return dbCommand;
        }

        /// <summary>
        /// Stores the new <see cref="ObjectMapping"/> ID created as a side effect
        /// of the insert to the database.
        /// </summary>
        /// <param name="db">Database used for the insert.</param>
        /// <param name="command"><see cref="DbCommand"/> used for the insert.</param>
        /// <param name="objectMapping">business domain object that was added..</param>
        public void SetNewID(Database db, DbCommand command, ObjectMapping objectMapping)
        {
            // The cast assumes the procedure always set the output; a DBNull value makes the cast
            // throw.
            var objectMappingID = (int)db.GetParameterValue(command, "objectMappingID");
            objectMapping.ObjectMappingID = objectMappingID;
        }

        /// <summary>
        /// Maps the name of the <see cref="DbParameter"/> to the business domain object
        /// property name.  This assists in handling exceptions raised by the database.
        /// </summary>
        /// <param name="dbParameter"><see cref="DbParameter"/> name raising the error.</param>
        /// <returns>Business Domain Object property name.</returns>
        /// <exception cref="ArgumentException">A mapping does not exist for this <see cref="DbParameter"/>.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "objectMappingID":
                    return "ObjectMappingID";
                case "parentBelongsTo":
                    return "ParentBelongsTo";
                case "parentRecordID":
                    return "ParentRecordID";
                case "childBelongsTo":
                    return "ChildBelongsTo";
                case "childRecordID":
                    return "ChildRecordID";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                default:
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                            dbParameter);
            }
        }
        #endregion
    }

    #endregion

    #region Repository

    /// <summary>
    /// Repository class for the ObjectMapping domain object.  This class is used
    /// to search for, add, delete and update items from the persistent data store.
    /// </summary>
    public sealed class ObjectMappingRepository : Repository<ObjectMapping>
    {
        #region Constructors
        /// <summary>
        /// Construct the repository with the connection string name from the configuration file.
        /// </summary>
        /// <param name="databaseName">Database connnection string name used to access the data.</param>
        public ObjectMappingRepository(string databaseName)
            : base(databaseName)
        {
        }
        #endregion

        #region GetAllFromObjectMapping
        /// <summary>
        /// Gets All objectMappings stored in the persistent store.
        /// </summary>
        /// <returns><see cref="List{T}"/> of <see cref="ObjectMapping"/>.
        /// If no items where found an empty <see cref="List{T}"/> is returned.</returns>
        public List<ObjectMapping> GetAllFromObjectMapping()
        {
            // The factory is created outside the try block so the catch can hand it to
            // HandleSqlException for name mapping.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromObjectMappingSelectionFactory();

            try
            {
                // The "get all" procedure takes no criteria, so an empty identity is passed.
                var parameter = new NullableIdentity();

                // Query for the object mappings.
                return this.Find(selectionFactory, new GetAllFromObjectMappingFactory(), parameter,null);
            }
            catch (SqlException ex)
            {
                // Handle all database specific errors.
                this.HandleSqlException(ex, selectionFactory);
            }

            // If we get here, return an empty list.
            return new List<ObjectMapping>();
        }

        #endregion

        #region GetObjectMappingByObjectMappingID
        /// <summary>
        /// Gets a objectMapping by the object mapping identifier that was passed in. 
        /// </summary>
        /// <param name="objectMappingIDField">The object mapping identifier used to search return a objectMapping.</param>
        /// <returns>objectMapping that was requested with the object mapping identifier.</returns>
        public ObjectMapping GetObjectMappingByObjectMappingID(int objectMappingIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetObjectMappingByObjectMappingIDSelectionFactory();

            // Try to execute query and return the object mapping
            try
            {
                
                // FindOne is given the identifier directly; the selection factory builds the
                // single-parameter command.
                return this.FindOne(selectionFactory, new GetObjectMappingByObjectMappingIDFactory(),objectMappingIDField,null);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so a SqlException never reaches the return
                // below.
                this.HandleSqlException(ex, selectionFactory);
            }
            // Reached only if HandleSqlException returns, which it never does; a row that is
            // simply absent is handled by FindOne.
            return new ObjectMapping();
      }
        #endregion


        #region GetObjectMappingSearch
        /// <summary>
        /// Gets ObjectMappings stored in the persistent store.
        /// </summary>
        /// <param name="objectMappingID">Object Mapping ID.</param>
        /// <param name="parentBelongsTo">Type of the parent record.</param>
        /// <param name="parentRecordID">Identifier of the parent record.</param>
        /// <param name="childBelongsTo">Type of the child record.</param>
        /// <param name="childRecordID">Identifier of the child record.</param>
        /// <param name="active">Active flag criteria.</param>
        /// <param name="flags">Flags criteria.</param>
        /// <param name="currentPage">Page to return.</param>
        /// <param name="pageSize">Number of records per page.</param>
        /// <param name="sortBy">Sort expression.</param>
        /// <returns><see cref="List{T}"/> of <see cref="ObjectMapping"/>.
        /// If no items where found an empty <see cref="List{T}"/> is returned.</returns>
        public List<ObjectMapping> GetObjectMappingSearch(int? objectMappingID,
                                                                string parentBelongsTo,
                                                                long? parentRecordID,
                                                                string childBelongsTo,
                                                                long? childRecordID,
                                                                bool? active,
                                                                int? flags,
                                                                int? currentPage,
                                                                int? pageSize,
                                                                string sortBy)
        {
            ISelectionFactory<GetObjectMappingSearchIdentity> selectionFactory = new GetObjectMappingSearchSelectionFactory();

            try
            {
                var parameter = new GetObjectMappingSearchIdentity(objectMappingID,parentBelongsTo,parentRecordID,childBelongsTo,childRecordID,active,flags,currentPage,pageSize,sortBy);

                // Query for the object mappings.
                return this.Find(selectionFactory, new GetObjectMappingSearchFactory(), parameter,null);
            }
            catch (SqlException ex)
            {
                // Handle all database specific errors.
                this.HandleSqlException(ex, selectionFactory);
            }

            // If we get here, return an empty list.
            return new List<ObjectMapping>();
        }

        #endregion

        #region Add
        /// <summary>
        /// Add the new objectMapping.
        /// </summary>
        /// <remarks>
        /// when the object mapping record is successfully added
        /// the Object Mapping ID is retrieved and stored in the ObjectMappingID property.
        /// </remarks>
        /// <param name="objectMapping">New objectMapping to add to the persistent store.</param>
        public void Add(ObjectMapping objectMapping)
        {
            var insertFactory = new ObjectMappingInsertFactory();

            try
            {
                // Insert goes through the base repository, which calls SetNewID after it runs, so
                // the entity's ObjectMappingID is filled in on success.
                this.Add(insertFactory, objectMapping, null);
            }
            catch (SqlException ex)
            {
                // Handle all database specific errors.
                this.HandleSqlException(ex, insertFactory);
            }
        }
        #endregion

        #region Remove
        /// <summary>
        /// Removes the objectMapping.
        /// </summary>
        /// <param name="objectMappingID">Identifier of the objectMapping to remove.</param>
        public void Remove(int objectMappingID)
        {
            IDeleteFactory<int> deleteFactory = new ObjectMappingDeleteFactory();

            try
            {
                this.Remove(deleteFactory, objectMappingID, null);
            }
            catch (SqlException ex)
            {
                // Handle all database specific errors.
                this.HandleSqlException(ex, deleteFactory);
            }

        }
        #endregion

        #region Save
        /// <summary>
        /// Saves the objectMapping.
        /// </summary>
        /// <param name="objectMapping">objectMapping to update in the persistent store.</param>
        public void Save(ObjectMapping objectMapping)
        {
            var updateFactory = new ObjectMappingUpdateFactory();

            try
            {
                this.Save(updateFactory, objectMapping, null);
            }
            catch (SqlException ex)
            {
                // Handle all database specific errors.
                this.HandleSqlException(ex, updateFactory);
            }
        }
        #endregion

     
        #region GetManyObjectMappingsByField
        /// <summary>
        /// Gets ObjectMappings stored in the persistent store by given Field.
        /// </summary>

        public List<ObjectMapping> GetManyObjectMappingsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            // The generic by-field search builds its command from the procedure name given in the
            // identity, while rows are still mapped by the ObjectMapping search factory, so that
            // procedure must return the same columns, including RCount.
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();

            try
            {
                var parameter = new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyObjectMappingsByField", extraParameter);

                // Query for the object mappings.
                return this.Find(selectionFactory, new GetObjectMappingSearchFactory(), parameter, null);
            }
            catch (SqlException ex)
            {
                // Handle all database specific errors.
                this.HandleSqlException(ex, selectionFactory);
            }

            // If we get here, return an empty list.
            return new List<ObjectMapping>();
        }

        #endregion

        #region HandleSqlException
        /// <summary>
        /// This method is called whenever a SqlException is caught by the repository
        /// methods.  This method can be used to map the exceptions to application
        /// specific exceptions.
        /// </summary>
        /// <param name="ex">SqlException thrown by the database.</param>
        /// <param name="mapper"><see cref="IDbToBusinessEntityNameMapper"/> used to map Database Exceptions to an application specific exception.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Check for repository validation errors.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Error number 50000 is the number SQL Server gives to a user-raised error, so the
                // state code alone tells the repository's own error kinds apart.
                switch (ex.State)
                {
                    // The first error's message must have the form "parameterName:message"; a
                    // message with no colon makes errors[1] throw IndexOutOfRangeException, and a
                    // name the mapper does not know throws ArgumentException.
                    case SQLServer.ErrorCodes.ValidationError:

                        // Expose the Business View validation error messages,
                        // mapping the database parameter name to the property name.
                        var errors = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(errors[0]),
                            errors[1], ex);


                    // State 2 means the database found the row changed since it was read.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:

                        // Indicate that there has been a concurrency violation
                        // on the business domain object.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Handle other errors.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
    #endregion
}
