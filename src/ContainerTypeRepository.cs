using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides retrieval, saving and deletion functionality for 
    /// ContainerTypes
    /// </summary>
    /// <remarks>
    /// Class was auto-generated on: 24/03/2020 16:16:03 using Repository Factory 2.0
    /// </remarks>
    public sealed class ContainerTypeRepository : Repository<ContainerType>
    {
        #region Constructor

        public ContainerTypeRepository(string databaseName)
            : base(databaseName)
        {
        }

        #endregion

        #region Retrieval Methods

        #region GetAllFromContainerType

        /// <summary>
        /// Gets all ContainerType entities
        /// </summary>
        /// <returns>Returns all ContainerType entities, or an empty
        /// collection if none exist.
        /// </returns>
        public List<ContainerType> GetAllFromContainerType()
        {
            // No parameters are needed. The identity only satisfies the generic Find signature.
            ISelectionFactory<NullableIdentity> selectionStrategy =
                new GetAllFromContainerTypeSelectionFactory();
            try
            {
                NullableIdentity  nullableIdentity = 
                    new NullableIdentity();

                // The result is an empty list when the procedure returns no rows.
                return this.Find(selectionStrategy, new GetAllFromContainerTypeFactory(),
                     nullableIdentity);
            }
            catch (SqlException exception)
            {
                // HandleSqlException always throws, so the empty list below is never returned.
                HandleSqlException(exception, selectionStrategy);
                // This is reached only if HandleSqlException stops throwing for some error.
                // Callers then see an empty list, the same as a table with no rows.
                return new List<ContainerType>();
            }
        }

        #endregion GetAllFromContainerType

        #region GetContainerTypeByContainerTypeID

        /// <summary>
        /// Gets the ContainerType entity with the given ContainerTypeID
        /// </summary>
        /// <returns>Returns a keyed ContainerType entity</returns>
        public ContainerType GetContainerTypeByContainerTypeID(int ContainerTypeIDField)
        {
            ISelectionFactory<Int32> selectionStrategy =
                new GetContainerTypeByContainerTypeIDSelectionFactory();
            try
            {
                // FindOne works on the row set of GetContainerTypeByContainerTypeID for the given
                // key.
                return this.FindOne(selectionStrategy, new GetContainerTypeByContainerTypeIDFactory(), 
                    ContainerTypeIDField);
            }
            catch (SqlException exception)
            {
                // This always throws; the new entity below is never returned to a caller.
                HandleSqlException(exception, selectionStrategy);
                // This fallback is a default-constructed entity, not null. Callers could not tell
                // it apart from a row whose columns were all NULL.
                return new ContainerType();
            }
        }

        #endregion GetContainerTypeByContainerTypeID

        #region GetContainerTypeSearch

        /// <summary>
        /// Gets ContainerTypes from the Lab Co-ord database which
        /// satisfy the search criteria passed in
        /// </summary>
        /// <returns>Returns ContainerType entities that meet the search
        /// criteria, or an empty collection if none exist.
        /// </returns>
        public List<ContainerType> GetContainerTypeSearch(int? containerTypeID, string containerTypeDescription, decimal? containerSize, int? containerUnitID, bool? active, int? flags, short? divisionID, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetContainerTypeSearchIdentity> selectionStrategy =
                new GetContainerTypeSearchSelectionFactory();
            try
            {
                // Null criteria are passed to the procedure as nulls. Paging and sort order are
                // worked out entirely by the stored procedure.
                GetContainerTypeSearchIdentity  getContainerTypeSearchIdentity = 
                    new GetContainerTypeSearchIdentity(containerTypeID, containerTypeDescription, containerSize, containerUnitID, active, flags, divisionID, locationID, currentPage, pageSize, sortBy);

                return this.Find(selectionStrategy, new GetContainerTypeSearchFactory(),
                     getContainerTypeSearchIdentity);
            }
            catch (SqlException exception)
            {
                // The selection factory also acts as the name mapper, so validation errors name
                // the search criteria properties.
                HandleSqlException(exception, selectionStrategy);
                // This fallback empty list is never returned, because HandleSqlException always
                // throws.
                return new List<ContainerType>();
            }
        }

        #endregion GetContainerTypeSearch

        #endregion Retrieval Methods

        #region Modification methods

        #region Add

        /// <summary>
        /// Adds a ContainerType entity.
        /// </summary>
        /// <param name="containerType">The ContainerType entity
        /// to add</param>
        public void Add(ContainerType containerType)
        {
            ContainerTypeInsertFactory persistenceFactory =
                new ContainerTypeInsertFactory();
            try
            {
                // This calls the base Repository overload, not this method. The argument types
                // pick the other overload.
                Add(persistenceFactory, containerType);
            }
            catch (SqlException exception)
            {
                // The insert factory is the mapper, so a validation message must start with one of
                // its parameter names.
                HandleSqlException(exception, persistenceFactory);
            }
        }

        #endregion Add

        #region Remove

        /// <summary>
        /// Deletes a ContainerType entity from the database
        /// </summary>
        /// <param name="ContainerTypeID">ContainerTypeID identifying 
        /// the row to delete</param>
        public void Remove(int ContainerTypeID)
        {
            IDeleteFactory<Int32> persistenceFactory =
                new ContainerTypeDeleteFactory();
            try
            {
                // This calls the base overload with the delete factory and key, not this method
                // again.
                Remove(persistenceFactory, ContainerTypeID);
            }
            catch (SqlException exception)
            {
                // Validation messages raised by the delete procedure are mapped through the delete
                // factory's parameter names.
                HandleSqlException(exception, persistenceFactory);
            }
        }

        #endregion Remove

        #region Save

        /// <summary>
        /// Saves changes made to a ContainerType entity
        /// </summary>
        /// <param name="containerType">The ContainerType entity to save</param>
        public void Save(ContainerType containerType)
        {
            ContainerTypeUpdateFactory persistenceFactory =
                new ContainerTypeUpdateFactory();
            try
            {
                // This calls the base Save overload; the update factory supplies every column.
                Save(persistenceFactory, containerType);
            }
            catch (SqlException exception)
            {
                // A concurrency conflict from UpdateContainerType with error 50000, state 2,
                // surfaces here as ConcurrencyViolationException.
                HandleSqlException(exception, persistenceFactory);
            }
        }

        #endregion Save

        #endregion Modification Methods

        #region Process many methods

        #region ProcessManyContainerTypeXML

        /// <summary>
        /// Performs deletions, updates and inserts in bulk where the data to be
        /// processed is passed in as Xml. The return Xml is also automatically
        /// transformed into a collection of ContainerType
        /// for return purposes.
        /// </summary>
        /// <returns>Returns a processed ContainerType entity</returns>
        public List<ContainerType> ProcessManyContainerTypeXML(string itemXML)
        {
            // The bulk call is run as a selection: the XML goes in as one parameter, and the
            // procedure's result rows come back as entities.
            ISelectionFactory<string> processManyContainerTypeXMLSelectionFactory =
                new ProcessManyContainerTypeXMLSelectionFactory();
            try
            {
                // The procedure returns one row per processed item, including the ActionRequired
                // column. The entity factory reads that column and fails if it is absent.
                return this.Find(processManyContainerTypeXMLSelectionFactory, new ProcessManyContainerTypeXMLFactory(), 
                    itemXML);
            }
            catch (SqlException exception)
            {
                // Validation messages from the bulk procedure must begin with "XML". That is the
                // only name this mapper accepts; any other name throws ArgumentException, which
                // replaces the validation error.
                HandleSqlException(exception, processManyContainerTypeXMLSelectionFactory);
                // This fallback is never returned, because HandleSqlException always throws.
                return new List<ContainerType>();
            }
        }

        #endregion ProcessManyContainerTypeXML

        #endregion Process many methods

        #region Exception handling

        /// <summary>
        /// Handles an SqlException by discriminating against the state of the 
        /// SqlException and deciding whether or not to treat the exception as a concurrency
        /// vioaltion or a replication constraint
        /// </summary>
        /// <param name="ex">The SQL exception to handle</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            //RepositoryValidation user defined error feedback is given to the layer above via an exception
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError && ex.State == SQLServer.ErrorCodes.ValidationError)//Repository validation error
            {
                //Data has come through in the message, negotiate it and create repository validation exception
                string[] errorParts = ex.Errors[0].Message.Split(':');
                // A user-defined error raised with number 50000 and state 1 is a validation
                // failure. Its first message is split on ':' and the part before the first colon
                // must be a stored procedure parameter name that the mapper knows. For example,
                // "containerSize:Must be positive" becomes property "ContainerSize" with the text
                // "Must be positive". Any colon after the first one cuts the text short, because
                // only the first two parts are used.
                throw new RepositoryValidationException(
                    mapper.MapDbParameterToBusinessEntityProperty(errorParts[0]),
                    errorParts[1], ex);
            }
            else if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError && ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)	//Concurrency issue
            {
                // Error 50000 with state 2 is reported as a concurrency conflict. The server
                // message is passed through unchanged.
                throw new ConcurrencyViolationException(ex.Message, ex);
            }
            else
            {
                // Every other SqlException, including error 50000 with any other state, becomes a
                // general repository failure. This method never returns normally, so each caller's
                // code after the call only satisfies the compiler.
                throw new RepositoryFailureException(ex);
            }
        }

        #endregion
    }

    #region ContainerTypeUpdateFactory

    /// <summary>
    /// This class is responsible for constructing the Update DAAB command
    ///	for the ContainerType entity
    /// </summary>
    internal class ContainerTypeUpdateFactory : IUpdateFactory<ContainerType>
    {
        #region IUpdateFactory<ContainerType> Members

        /// <summary>
        /// Constructs an UpdateCommand for the given database and containerType
        /// </summary>
        /// <param name="db">The database to create the command for</param>
        /// <param name="containerType">The containerType to obtain update property values from</param>
        /// <returns>A command ready for execution</returns>
        public DbCommand ConstructUpdateCommand(Database db, ContainerType containerType)
        {
            //Create command specifying if stored procedure or command text construct
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateContainerType");

            // Parameter names must match the stored procedure's parameters. They must also match
            // the keys in MapDbParameterToBusinessEntityProperty below, or validation errors
            // cannot be mapped.
            db.AddInParameter(updateCommand, "containerTypeID", DbType.Int32, containerType.ContainerTypeID);
            // When the value is null, the parameter is added without a value so the procedure
            // receives NULL. This applies to each optional field below.
            if(containerType.ContainerTypeDescription == null)
            {
                db.AddInParameter(updateCommand, "containerTypeDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "containerTypeDescription", DbType.String, containerType.ContainerTypeDescription);
            }

            if(!containerType.ContainerSize.HasValue)
            {
                db.AddInParameter(updateCommand, "containerSize", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(updateCommand, "containerSize", DbType.Decimal, containerType.ContainerSize);
            }

            if(!containerType.ContainerUnitID.HasValue)
            {
                db.AddInParameter(updateCommand, "containerUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "containerUnitID", DbType.Int32, containerType.ContainerUnitID);
            }

            // Active is always sent with a value; no null branch exists for it.
            db.AddInParameter(updateCommand, "active", DbType.Boolean, containerType.Active);

            if(!containerType.Flags.HasValue)
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32, containerType.Flags);
            }

            // Audit fields are sent as they are on the entity; this factory does not fill them in.
            if(!containerType.CreatedOn.HasValue)
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, containerType.CreatedOn);
            }

            if(containerType.CreatedBy == null)
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String, containerType.CreatedBy);
            }

            if(containerType.LastUpdatedBy == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, containerType.LastUpdatedBy);
            }

            if(!containerType.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, containerType.LastUpdatedOn);
            }

            if(!containerType.DivisionID.HasValue)
            {
                // DivisionID is a short, so it is sent as Int16 to match the column.
                db.AddInParameter(updateCommand, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(updateCommand, "divisionID", DbType.Int16, containerType.DivisionID);
            }

            if(!containerType.LocationID.HasValue)
            {
                db.AddInParameter(updateCommand, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "locationID", DbType.Int32, containerType.LocationID);
            }

            return updateCommand;
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a database-biased name to the name in the corresponding Business Entity property
        /// </summary>
        /// <param name="dbParameter">The db parameter to map</param>
        /// <returns>A Business Entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The keys are the update procedure's parameter names in camel case. Any name not
            // listed throws ArgumentException, which hides the original validation error.
            switch(dbParameter)
            {
                case "containerTypeID":
                    return "ContainerTypeID";
                case "containerTypeDescription":
                    return "ContainerTypeDescription";
                case "containerSize":
                    return "ContainerSize";
                case "containerUnitID":
                    return "ContainerUnitID";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                default:
                    // The resource format gets no arguments; the unmapped name is carried as the
                    // ArgumentException's parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[] { }),
                        dbParameter);
            }
        }

        #endregion
    }

    #endregion ContainerTypeUpdateFactory

    #region GetAllFromContainerTypeFactory

    /// <summary>
    /// This class is responsible for constructing an instance of a ContainerType entity
    /// from an IDataReader positioned on a fetched row of GetAllFromContainerType
    /// </summary>
    internal class GetAllFromContainerTypeFactory : IDomainObjectFactory<ContainerType>
    {
        #region IDomainObjectFactory<ContainerType> Members

        /// <summary>
        /// Constructs an instance of the ContainerType entity from the current row of the
        /// IDataReader reader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public ContainerType Construct(IDataReader reader)
        {
            // Every column is looked up by name, so column order in the result set does not
            // matter. A missing column makes GetOrdinal throw.
            ContainerType containerType = new ContainerType();
            int ContainerTypeIDOrdinal = reader.GetOrdinal("ContainerTypeID");
            // A NULL column leaves the property at the entity's default rather than failing.
            if (!reader.IsDBNull(ContainerTypeIDOrdinal))
            {
                containerType.ContainerTypeID = reader.GetInt32(ContainerTypeIDOrdinal);
            }
            int ContainerTypeDescriptionOrdinal = reader.GetOrdinal("ContainerTypeDescription");
            if (!reader.IsDBNull(ContainerTypeDescriptionOrdinal))
            {
                containerType.ContainerTypeDescription = reader.GetString(ContainerTypeDescriptionOrdinal);
            }
            int ContainerSizeOrdinal = reader.GetOrdinal("ContainerSize");
            if (!reader.IsDBNull(ContainerSizeOrdinal))
            {
                containerType.ContainerSize = reader.GetDecimal(ContainerSizeOrdinal);
            }
            int ContainerUnitIDOrdinal = reader.GetOrdinal("ContainerUnitID");
            if (!reader.IsDBNull(ContainerUnitIDOrdinal))
            {
                containerType.ContainerUnitID = reader.GetInt32(ContainerUnitIDOrdinal);
            }
            int ActiveOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ActiveOrdinal))
            {
                containerType.Active = reader.GetBoolean(ActiveOrdinal);
            }
            int FlagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsOrdinal))
            {
                containerType.Flags = reader.GetInt32(FlagsOrdinal);
            }
            int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnOrdinal))
            {
                containerType.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);
            }
            int CreatedByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByOrdinal))
            {
                containerType.CreatedBy = reader.GetString(CreatedByOrdinal);
            }
            int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByOrdinal))
            {
                containerType.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal);
            }
            int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnOrdinal))
            {
                containerType.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal);
            }
            int DivisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(DivisionIDOrdinal))
            {
                // DivisionID is read with GetInt16, so the column must be smallint. A wider type
                // would make the read fail.
                containerType.DivisionID = reader.GetInt16(DivisionIDOrdinal);
            }
            int LocationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(LocationIDOrdinal))
            {
                containerType.LocationID = reader.GetInt32(LocationIDOrdinal);
            }

            return containerType;
        }

        #endregion
    }

    #endregion GetAllFromContainerTypeFactory


    #region GetAllFromContainerTypeSelectionFactory
    /// <summary>
    /// This class is responsible for constructing the DAAB command for the
    /// GetAllFromContainerType method of the ContainerType entity
    /// </summary>
    internal sealed class GetAllFromContainerTypeSelectionFactory : 
        ISelectionFactory<NullableIdentity>
    {
        #region ISelectionStrategy<ContainerType> Members

        /// <summary>
        /// Constructs a DbCommand ready for a SQL SELECT operation in the database
        /// </summary>
        /// <param name="db">The Enterprise Library Database object</param>
        /// <param name="nullableIdentity">The NullableIdentity object to use in
        /// the construction of the DbCommand</param>
        public DbCommand ConstructSelectCommand(Database db, 
            NullableIdentity nullableIdentity)
        {
            // Create command specifying if stored procedure or command text construct
            DbCommand selectCommand =
                db.GetStoredProcCommand("GetAllFromContainerType");
            // The command carries no parameters; the identity argument is ignored.
            return selectCommand;
        }
        #endregion
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a database-biased name to the name in the corresponding Business Entity property
        /// </summary>
        /// <param name="dbParameter">The db parameter to map</param>
        /// <returns>A Business Entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This factory has no parameters, so every name is rejected.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[] { }),
                dbParameter);
        }

        #endregion
    }
    #endregion GetAllFromContainerTypeSelectionFactory

    #region GetContainerTypeByContainerTypeIDFactory

    /// <summary>
    /// This class is responsible for constructing an instance of a ContainerType entity
    /// from an IDataReader positioned on a fetched row of GetContainerTypeByContainerTypeID
    /// </summary>
    internal sealed class GetContainerTypeByContainerTypeIDFactory : IDomainObjectFactory<ContainerType>
    {
        #region IDomainObjectFactory<ContainerType> Members

        /// <summary>
        /// Constructs an instance of the ContainerType entity from the current row of the
        /// IDataReader reader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public ContainerType Construct(IDataReader reader)
        {
            // This reads the same columns as the get-all factory. Both must change together with
            // the procedure's result set.
            ContainerType containerType = new ContainerType();
            int ContainerTypeIDOrdinal = reader.GetOrdinal("ContainerTypeID");
            if (!reader.IsDBNull(ContainerTypeIDOrdinal))
            {
                containerType.ContainerTypeID = reader.GetInt32(ContainerTypeIDOrdinal);
            }
            int ContainerTypeDescriptionOrdinal = reader.GetOrdinal("ContainerTypeDescription");
            if (!reader.IsDBNull(ContainerTypeDescriptionOrdinal))
            {
                containerType.ContainerTypeDescription = reader.GetString(ContainerTypeDescriptionOrdinal);
            }
            int ContainerSizeOrdinal = reader.GetOrdinal("ContainerSize");
            if (!reader.IsDBNull(ContainerSizeOrdinal))
            {
                containerType.ContainerSize = reader.GetDecimal(ContainerSizeOrdinal);
            }
            int ContainerUnitIDOrdinal = reader.GetOrdinal("ContainerUnitID");
            if (!reader.IsDBNull(ContainerUnitIDOrdinal))
            {
                containerType.ContainerUnitID = reader.GetInt32(ContainerUnitIDOrdinal);
            }
            int ActiveOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ActiveOrdinal))
            {
                containerType.Active = reader.GetBoolean(ActiveOrdinal);
            }
            int FlagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsOrdinal))
            {
                containerType.Flags = reader.GetInt32(FlagsOrdinal);
            }
            int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnOrdinal))
            {
                containerType.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);
            }
            int CreatedByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByOrdinal))
            {
                containerType.CreatedBy = reader.GetString(CreatedByOrdinal);
            }
            int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByOrdinal))
            {
                containerType.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal);
            }
            int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnOrdinal))
            {
                containerType.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal);
            }
            int DivisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(DivisionIDOrdinal))
            {
                containerType.DivisionID = reader.GetInt16(DivisionIDOrdinal);
            }
            int LocationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(LocationIDOrdinal))
            {
                containerType.LocationID = reader.GetInt32(LocationIDOrdinal);
            }

            return containerType;
        }

        #endregion
    }

    #endregion GetContainerTypeByContainerTypeIDFactory

    #region GetContainerTypeByContainerTypeIDSelectionFactory
    /// <summary>
    /// This class is responsible for constructing the DAAB command for the
    /// GetContainerTypeByContainerTypeID method of the ContainerType entity
    /// </summary>
    internal sealed class GetContainerTypeByContainerTypeIDSelectionFactory : 
        ISelectionFactory<Int32>
    {
        #region ISelectionStrategy<ContainerType> Members

        /// <summary>
        /// Constructs a DbCommand ready for a SQL SELECT operation in the database
        /// </summary>
        /// <param name="db">The Enterprise Library Database object</param>
        /// <param name="ContainerTypeID">The ContainerTypeID to use in
        /// the construction of the DbCommand</param>
        public DbCommand ConstructSelectCommand(Database db, 
            Int32 ContainerTypeID)
        {
            // Create command specifying if stored procedure or command text construct
            DbCommand selectCommand =
                db.GetStoredProcCommand("GetContainerTypeByContainerTypeID");
            // The parameter name here is Pascal case, unlike the other procedures. The mapper
            // below accepts only that spelling.
            db.AddInParameter(selectCommand, "ContainerTypeID", DbType.Int32, ContainerTypeID);

            return selectCommand;
        }
        #endregion
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a database-biased name to the name in the corresponding Business Entity property
        /// </summary>
        /// <param name="dbParameter">The db parameter to map</param>
        /// <returns>A Business Entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the single key parameter can be mapped.
            if(dbParameter == "ContainerTypeID")
            {
                return "ContainerTypeID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[] { }),
                dbParameter);
        }

        #endregion
    }
    #endregion GetContainerTypeByContainerTypeIDSelectionFactory

    #region GetContainerTypeSearchFactory

    /// <summary>
    /// This class is responsible for constructing an instance of a ContainerType entity
    /// from an IDataReader positioned on a fetched row of GetContainerTypeSearch
    /// </summary>
    internal class GetContainerTypeSearchFactory : IDomainObjectFactory<ContainerType>
    {
        #region IDomainObjectFactory<ContainerType> Members

        /// <summary>
        /// Constructs an instance of the ContainerType entity from the current row of the
        /// IDataReader reader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public ContainerType Construct(IDataReader reader)
        {
            // The search rows carry an extra RCount column. Only this factory reads it, so the
            // search procedure must return it.
            ContainerType containerType = new ContainerType();
            // RCount must be present in every row, even when it is NULL, because GetOrdinal throws
            // on a missing column.
            int RCountOrdinal = reader.GetOrdinal("RCount");
            if(!reader.IsDBNull(RCountOrdinal))
            {
                containerType.RCount = reader.GetInt32(RCountOrdinal);
            }
            int ContainerTypeIDOrdinal = reader.GetOrdinal("ContainerTypeID");
            if (!reader.IsDBNull(ContainerTypeIDOrdinal))
            {
                containerType.ContainerTypeID = reader.GetInt32(ContainerTypeIDOrdinal);
            }
            int ContainerTypeDescriptionOrdinal = reader.GetOrdinal("ContainerTypeDescription");
            if (!reader.IsDBNull(ContainerTypeDescriptionOrdinal))
            {
                containerType.ContainerTypeDescription = reader.GetString(ContainerTypeDescriptionOrdinal);
            }
            int ContainerSizeOrdinal = reader.GetOrdinal("ContainerSize");
            if (!reader.IsDBNull(ContainerSizeOrdinal))
            {
                containerType.ContainerSize = reader.GetDecimal(ContainerSizeOrdinal);
            }
            int ContainerUnitIDOrdinal = reader.GetOrdinal("ContainerUnitID");
            if (!reader.IsDBNull(ContainerUnitIDOrdinal))
            {
                containerType.ContainerUnitID = reader.GetInt32(ContainerUnitIDOrdinal);
            }
            int ActiveOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ActiveOrdinal))
            {
                containerType.Active = reader.GetBoolean(ActiveOrdinal);
            }
            int FlagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsOrdinal))
            {
                containerType.Flags = reader.GetInt32(FlagsOrdinal);
            }
            int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnOrdinal))
            {
                containerType.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);
            }
            int CreatedByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByOrdinal))
            {
                containerType.CreatedBy = reader.GetString(CreatedByOrdinal);
            }
            int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByOrdinal))
            {
                containerType.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal);
            }
            int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnOrdinal))
            {
                containerType.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal);
            }
            int DivisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(DivisionIDOrdinal))
            {
                containerType.DivisionID = reader.GetInt16(DivisionIDOrdinal);
            }
            int LocationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(LocationIDOrdinal))
            {
                containerType.LocationID = reader.GetInt32(LocationIDOrdinal);
            }

            return containerType;
        }

        #endregion
    }

    #endregion GetContainerTypeSearchFactory

    #region GetContainerTypeSearchIdentity
    /// <summary>
    /// GetContainerTypeSearch identity class
    /// </summary>
    internal class GetContainerTypeSearchIdentity
    {
        /// <summary>
        /// This holds the criteria for one search call. Every argument may be null, except that
        /// unset values are simply sent as null.
        /// </summary>
        public GetContainerTypeSearchIdentity(int? containerTypeID, string containerTypeDescription, decimal? containerSize, int? containerUnitID, bool? active, int? flags, short? divisionID, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            this.ContainerTypeID = containerTypeID;
            this.ContainerTypeDescription = containerTypeDescription;
            this.ContainerSize = containerSize;
            this.ContainerUnitID = containerUnitID;
            this.Active = active;
            this.Flags = flags;
            this.DivisionID = divisionID;
            this.LocationID = locationID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        #region Identity properties
        public int? ContainerTypeID
        {
            get;
            set;
        }

        public string ContainerTypeDescription
        {
            get;
            set;
        }

        public decimal? ContainerSize
        {
            get;
            set;
        }

        public int? ContainerUnitID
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

        public short? DivisionID
        {
            get;
            set;
        }

        public int? LocationID
        {
            get;
            set;
        }

        /// <summary>
        /// The paging values are passed straight through. Their meaning and base are settled by the
        /// GetContainerTypeSearch procedure.
        /// </summary>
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
        #endregion
    }
    #endregion GetContainerTypeSearchIdentity

    #region GetContainerTypeSearchSelectionFactory
    /// <summary>
    /// This class is responsible for constructing the DAAB command for the
    /// GetContainerTypeSearch method of the ContainerType entity
    /// </summary>
    internal sealed class GetContainerTypeSearchSelectionFactory : 
        ISelectionFactory<GetContainerTypeSearchIdentity>
    {
        #region ISelectionStrategy<ContainerType> Members

        /// <summary>
        /// Constructs a DbCommand ready for a SQL SELECT operation in the database
        /// </summary>
        /// <param name="db">The Enterprise Library Database object</param>
        /// <param name="getContainerTypeSearchIdentity">The search criteria to use in
        /// the construction of the DbCommand</param>
        public DbCommand ConstructSelectCommand(Database db, GetContainerTypeSearchIdentity getContainerTypeSearchIdentity)
        {
            // Create command specifying if stored procedure or command text construct
            DbCommand selectCommand =
                db.GetStoredProcCommand("GetContainerTypeSearch");
            // Nullable criteria are passed directly. A null value leaves the parameter without a
            // value, so the procedure must treat a missing criterion as "no filter" for the search
            // to be unfiltered.
            db.AddInParameter(selectCommand, "containerTypeID", DbType.Int32, getContainerTypeSearchIdentity.ContainerTypeID);
            db.AddInParameter(selectCommand, "containerTypeDescription", DbType.String, getContainerTypeSearchIdentity.ContainerTypeDescription);
            db.AddInParameter(selectCommand, "containerSize", DbType.Decimal, getContainerTypeSearchIdentity.ContainerSize);
            db.AddInParameter(selectCommand, "containerUnitID", DbType.Int32, getContainerTypeSearchIdentity.ContainerUnitID);
            db.AddInParameter(selectCommand, "active", DbType.Boolean, getContainerTypeSearchIdentity.Active);
            db.AddInParameter(selectCommand, "flags", DbType.Int32, getContainerTypeSearchIdentity.Flags);
            // DivisionID is a short here too and is sent as Int16.
            db.AddInParameter(selectCommand, "divisionID", DbType.Int16, getContainerTypeSearchIdentity.DivisionID);
            db.AddInParameter(selectCommand, "locationID", DbType.Int32, getContainerTypeSearchIdentity.LocationID);
            db.AddInParameter(selectCommand, "currentPage", DbType.Int32, getContainerTypeSearchIdentity.CurrentPage);
            db.AddInParameter(selectCommand, "pageSize", DbType.Int32, getContainerTypeSearchIdentity.PageSize);
            // SortBy goes to the procedure as plain data; how it is applied is up to the
            // procedure.
            db.AddInParameter(selectCommand, "sortBy", DbType.String, getContainerTypeSearchIdentity.SortBy);

            return selectCommand;
        }
        #endregion
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a database-biased name to the name in the corresponding Business Entity property
        /// </summary>
        /// <param name="dbParameter">The db parameter to map</param>
        /// <returns>A Business Entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This covers the search parameters, including paging and sort, so validation errors
            // on them map to identity property names.
            switch(dbParameter)
            {
                case "containerTypeID":
                    return "ContainerTypeID";
                case "containerTypeDescription":
                    return "ContainerTypeDescription";
                case "containerSize":
                    return "ContainerSize";
                case "containerUnitID":
                    return "ContainerUnitID";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[] { }),
                        dbParameter);
            }
        }

        #endregion
    }
    #endregion GetContainerTypeSearchSelectionFactory

    #region ProcessManyContainerTypeXMLFactory

    /// <summary>
    /// This class is responsible for constructing an instance of a ContainerType entity
    /// from an IDataReader positioned on a fetched row of ProcessManyContainerTypeXML
    /// </summary>
    internal class ProcessManyContainerTypeXMLFactory : IDomainObjectFactory<ContainerType>
    {
        #region IDomainObjectFactory<ContainerType> Members

        /// <summary>
        /// Constructs an instance of the ContainerType entity from the current row of the
        /// IDataReader reader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public ContainerType Construct(IDataReader reader)
        {
            ContainerType containerType = new ContainerType();
            int ContainerTypeIDOrdinal = reader.GetOrdinal("ContainerTypeID");
            if (!reader.IsDBNull(ContainerTypeIDOrdinal))
            {
                containerType.ContainerTypeID = reader.GetInt32(ContainerTypeIDOrdinal);
            }
            int ContainerTypeDescriptionOrdinal = reader.GetOrdinal("ContainerTypeDescription");
            if (!reader.IsDBNull(ContainerTypeDescriptionOrdinal))
            {
                containerType.ContainerTypeDescription = reader.GetString(ContainerTypeDescriptionOrdinal);
            }
            int ContainerSizeOrdinal = reader.GetOrdinal("ContainerSize");
            if (!reader.IsDBNull(ContainerSizeOrdinal))
            {
                containerType.ContainerSize = reader.GetDecimal(ContainerSizeOrdinal);
            }
            int ContainerUnitIDOrdinal = reader.GetOrdinal("ContainerUnitID");
            if (!reader.IsDBNull(ContainerUnitIDOrdinal))
            {
                containerType.ContainerUnitID = reader.GetInt32(ContainerUnitIDOrdinal);
            }
            int ActiveOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ActiveOrdinal))
            {
                containerType.Active = reader.GetBoolean(ActiveOrdinal);
            }
            int FlagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsOrdinal))
            {
                containerType.Flags = reader.GetInt32(FlagsOrdinal);
            }
            int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnOrdinal))
            {
                containerType.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);
            }
            int CreatedByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByOrdinal))
            {
                containerType.CreatedBy = reader.GetString(CreatedByOrdinal);
            }
            int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByOrdinal))
            {
                containerType.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal);
            }
            int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnOrdinal))
            {
                containerType.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal);
            }
            int DivisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(DivisionIDOrdinal))
            {
                containerType.DivisionID = reader.GetInt16(DivisionIDOrdinal);
            }
            int LocationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(LocationIDOrdinal))
            {
                containerType.LocationID = reader.GetInt32(LocationIDOrdinal);
            }
            // ActionRequired is read only from bulk results. It tells the caller what the
            // procedure did or needs for that item.
            int ActionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ActionRequiredOrdinal))
            {
                containerType.ActionRequired = reader.GetString(ActionRequiredOrdinal);
            }

            return containerType;
        }

        #endregion
    }

    #endregion ProcessManyContainerTypeXMLFactory

    #region ProcessManyContainerTypeXMLSelectionFactory
    /// <summary>
    /// This class is responsible for constructing the DAAB command for the
    /// ProcessManyContainerTypeXML method of the ContainerType entity
    /// </summary>
    internal sealed class ProcessManyContainerTypeXMLSelectionFactory : 
        ISelectionFactory<string>
    {
        #region ISelectionStrategy<ContainerType> Members

        /// <summary>
        /// Constructs a DbCommand ready for a SQL SELECT operation in the database
        /// </summary>
        /// <param name="db">The Enterprise Library Database object</param>
        /// <param name="itemXML">The Xml to use in
        /// the construction of the DbCommand</param>
        public DbCommand ConstructSelectCommand(Database db, 
 string itemXML)
        {
            // Create command specifying if stored procedure or command text construct
            DbCommand selectCommand =
                db.GetStoredProcCommand("ProcessManyContainerTypeXML");
            // The whole XML document goes as one String parameter named "XML". Its element layout
            // is defined by the ProcessManyContainerTypeXML procedure.
            db.AddInParameter(selectCommand, "XML", DbType.String, itemXML);

            return selectCommand;
        }
        #endregion
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a database-biased name to the name in the corresponding Business Entity property
        /// </summary>
        /// <param name="dbParameter">The db parameter to map</param>
        /// <returns>A Business Entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The mapping is exact and case-sensitive; "xml" is rejected.
            if(dbParameter == "XML")
            {
                return "XML";
            }
            else
            {
                // Unlike the other mappers, this one throws with the raw name as the message.
                throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
    #endregion ProcessManyContainerTypeXMLSelectionFactory

    #region ContractDetailExtendedDeleteFactory

    /// <summary>
    /// This class is responsible for constructing the Delete DAAB command for the
    /// ContractDetailExtended entity
    /// </summary>
    internal sealed class ContractDetailExtendedDeleteFactory : IDeleteFactory<Int32>
    {
        #region IDeleteFactory<ContractDetailExtended> Members

        /// <summary>
        /// Constructs a DeleteCommand ready for execution for the identified
        /// ContractDetailExtended entity
        /// </summary>
        /// <param name="db">The database to create the command for</param>
        /// <param name="ContractDetailExtendedID">The ContractDetailExtendedID identifying the domain object to create the DeleteCommand for </param>
        public DbCommand ConstructDeleteCommand(Database db, Int32 ContractDetailExtendedID)
        {
            DbCommand deleteCommand = 
                db.GetStoredProcCommand("DeleteContractDetailExtended");

            db.AddInParameter(deleteCommand, "ContractDetailExtendedID", DbType.Int32, ContractDetailExtendedID);

            return deleteCommand;
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a database-biased name to the name in the corresponding Business Entity property
        /// </summary>
        /// <param name="dbParameter">The db parameter to map</param>
        /// <returns>A Business Entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if(dbParameter == "ContractDetailExtendedID")
            {
                return "ContractDetailExtendedID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[] { }),
                dbParameter);
        }

        #endregion

    }
    #endregion ContractDetailExtendedDeleteFactory


}
