/*
 * Builds the stored-procedure commands that add and update Department rows, and wraps every
 * Department query and change in DepartmentRepository. Each repository method creates a factory
 * and passes it to an inherited Find, FindOne, Add, Remove or Save overload. On a SqlException it
 * hands that same factory to HandleSqlException, which turns the parameter named in a validation
 * message into a Department property name. DepartmentInsertFactory returns departmentsID through
 * an output parameter that SetNewID copies onto the entity after the insert runs.
 * DepartmentUpdateFactory sends the same fields, but with departmentsID as an input.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region InsertFactory

    /// <summary>
    /// Class InsertFactory.
    /// </summary>
    internal sealed class DepartmentInsertFactory : IInsertFactory<Department>, IDbToBusinessEntityNameMapper
    {
        #region IInsertFactory Members

        /// <summary>
        /// Constructs the insert command.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="department">The department.</param>
        /// <returns>A SqlCommand object.</returns>
        public DbCommand ConstructInsertCommand(Database database, Department department)
        {
            // Parameter names must match both the InsertDepartment procedure and the cases in
            // MapDbParameterToBusinessEntityProperty below.
            DbCommand command = null;

            command = database.GetStoredProcCommand(
                "InsertDepartment");

            // Active is a nullable bool. With no value, the parameter is added without a value;
            // otherwise the bool is sent. The same two-branch pattern follows for every string or
            // nullable field.
            if (!department.Active.HasValue)
            {
                database.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                database.AddInParameter(command, "active", DbType.Boolean, department.Active);
            }
            if (department.CreatedBy == null)
            {
                database.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                database.AddInParameter(command, "createdBy", DbType.String, department.CreatedBy);
            }
            if (!department.CreatedOn.HasValue)
            {
                database.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                database.AddInParameter(command, "createdOn", DbType.DateTime, department.CreatedOn);
            }
            if (department.DepartmentName == null)
            {
                database.AddInParameter(command, "departmentName", DbType.String);
            }
            else
            {
                database.AddInParameter(command, "departmentName", DbType.String, department.DepartmentName);
            }
            // departmentsID goes out as an output parameter, so SetNewID can read the key the
            // procedure assigns.
            database.AddOutParameter(command,
                "departmentsID",
                DbType.Int32,
                department.DepartmentsID);
            if (department.LastUpdatedBy == null)
            {
                database.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                database.AddInParameter(command, "lastUpdatedBy", DbType.String, department.LastUpdatedBy);
            }
            if (!department.LastUpdatedOn.HasValue)
            {
                database.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                database.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, department.LastUpdatedOn);
            }
            // LocationID has no null branch and is sent with the entity's current value.
            database.AddInParameter(command,
                "locationID",
                DbType.Int32,
                department.LocationID);

            // The command is returned unexecuted. SetNewID can only read the key after the caller
            // has run this same command.
            return command;
        }

        /// <summary>
        /// Sets the new ID.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="command">The command.</param>
        /// <param name="department">The department.</param>
        public void SetNewID(Database database, DbCommand command, Department department)
        {
            // This read is valid only after the insert command has run. A DBNull output would make
            // the (int) cast throw InvalidCastException.
            int newDepartmentsID = (int)database.GetParameterValue(
                command,
                "departmentsID");
            // The key is written onto the Department object passed in.
            department.DepartmentsID = newDepartmentsID;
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
            // departmentsID has no case here, so a validation message naming it during an insert
            // ends in the ArgumentException below instead of a RepositoryValidationException.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "departmentName":
                    return "DepartmentName";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                default:
                    // The resource text is the message, and the rejected name is passed as
                    // ArgumentException's paramName.
                    throw new ArgumentException(
                        String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }

    /// <summary>
    /// Class DepartmentRepository.
    /// </summary>
    public sealed class DepartmentRepository : Repository<Department>
    {
        /// <summary>The database name</summary>
        private string databaseName;

        /// <summary>
        /// Initializes a new instance of the <see cref="DepartmentRepository"/> class.
        /// </summary>
        /// <param name="databaseName">Database name</param>
        public DepartmentRepository(string databaseName)
            : base(databaseName)
        {
            // Stored alongside the name given to the base Repository.
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Gets all from department.
        /// </summary>
        /// <returns>A collection of each Department in the repository.</returns>
        public List<Department> GetAllFromDepartment()
        {

            // Declared before the try so the catch can reuse it as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromDepartmentSelectionFactory();

            try
            {
                // The GetAll query takes no filter, so an empty NullableIdentity is passed.
                NullableIdentity identity = new NullableIdentity();

                return Find(
                    selectionFactory,
                    new GetAllFromDepartmentFactory(),
                    identity);
            }
                catch(SqlException e)
            {
                // HandleSqlException throws on every path, so control never continues past the
                // catch.
                HandleSqlException(e, selectionFactory);
            }

            // The compiler requires this return because it cannot see that the handler always
            // throws.
            return new List<Department>();
        }

        /// <summary>
        /// GetDepartmentByDepartmentsID
        /// </summary>
        /// <param name="departmentsIDField">The departmentsIDField.</param>
        /// <returns>The matching Department.</returns>
        public Department GetDepartmentByDepartmentsID(int departmentsIDField)
        {

            ISelectionFactory<int> selectionFactory = new GetDepartmentByDepartmentsIDSelectionFactory();

            try
            {
                // FindOne is the inherited single-result lookup, keyed here by departmentsID.
                return FindOne(
                    selectionFactory,
                    new GetDepartmentByDepartmentsIDFactory(),
                    departmentsIDField);
            }
                catch(SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }

            return new Department();
        }

        /// <summary>
        /// GetDepartmentByLocationID
        /// </summary>
        /// <param name="locationIDField">The locationIDField.</param>
        /// <returns>The matching Department.</returns>
        public Department GetDepartmentByLocationID(int locationIDField)
        {

            ISelectionFactory<int> selectionFactory = new GetDepartmentByLocationIDSelectionFactory();

            try
            {
                // The lookup is by location, yet it goes through FindOne and returns one
                // Department.
                return FindOne(
                    selectionFactory,
                    new GetDepartmentByLocationIDFactory(),
                    locationIDField);
            }
                catch(SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }

            // As above, this return only satisfies the compiler.
            return new Department();
        }

        /// <summary>
        /// Adds the specified department.
        /// </summary>
        public void Add(Department department)
        {
            DepartmentInsertFactory insertFactory = new DepartmentInsertFactory();

            try
            {
               // Two arguments select the inherited Add overload rather than this method, so there
               // is no recursion.
               Add(insertFactory, department);
            }
            catch(SqlException e)
            {
                // Validation names are mapped with the insert factory, which lacks departmentsID.
                HandleSqlException(e, insertFactory);
            }
        }

        /// <summary>
        /// Deletes the specified department.
        /// </summary>
        public void Remove(int departmentsID)
        {
            // DepartmentDeleteFactory sends departmentsID to DeleteDepartment and maps only that
            // name, so a validation message from a delete can name nothing else.
            IDeleteFactory<int> deleteFactory = new DepartmentDeleteFactory();

            try
            {
                Remove(deleteFactory, departmentsID);
            }
            catch(SqlException e)
            {
                // Any other name in a delete validation message makes the mapper throw
                // ArgumentException.
                HandleSqlException(e, deleteFactory);
            }
        }

        /// <summary>
        /// Saves the specified department.
        /// </summary>
        public void Save(Department department)
        {
            DepartmentUpdateFactory updateFactory = new DepartmentUpdateFactory();

            try
            {
                // This call resolves to the inherited two-argument Save overload, with the update
                // factory supplying UpdateDepartment.
                Save(updateFactory, department);
            }
            catch(SqlException e)
            {
                HandleSqlException(e, updateFactory);
            }
        }

        /// <summary>
        /// GetDepartmentSearch
        /// </summary>
        /// <param name="active">The active.</param>
        /// <param name="locationID">The locationID.</param>
        /// <param name="DepartmentName">The DepartmentName.</param>
        /// <param name="currentPage">The currentPage.</param>
        /// <param name="pageSize">The pageSize.</param>
        /// <param name="sortBy">The sortBy.</param>
        /// <returns>A collection of each Department in the repository.</returns>
        public List<Department> GetDepartmentSearch(bool? active, int? locationID, string DepartmentName, int? currentPage, int? pageSize, string sortBy)
        {

            ISelectionFactory<GetDepartmentSearchIdentity> selectionFactory = new GetDepartmentSearchSelectionFactory();

            try
            {
                // All arguments, including the one named DepartmentName, go into the identity
                // unchanged, with nulls kept.
                GetDepartmentSearchIdentity identity = new GetDepartmentSearchIdentity( active, locationID, DepartmentName, currentPage, pageSize, sortBy);

                return Find(
                    selectionFactory,
                    new GetDepartmentSearchFactory(),
                    identity);
            }
                catch(SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }

            return new List<Department>();
        }

        /// <summary>
        /// Handles the sql exception.
        /// </summary>
        /// <param name="ex">The SqlException.</param>
        /// <param name="mapper">The mapper.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // User-raised errors with State ValidationError become RepositoryValidationException,
            // and those with ConcurrencyViolationError become ConcurrencyViolationException.
            // Everything else ends in RepositoryFailureException below.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // 'departmentName:required' splits into 'departmentName' and 'required',
                        // and the mapper turns the first part into 'DepartmentName'. Without a
                        // colon, index 1 throws IndexOutOfRangeException.
                        string[] dbParameterNameValuePair = ex.Errors[0].Message.Split(new char[]{':'});
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(dbParameterNameValuePair[0]), dbParameterNameValuePair[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Non-user errors and unlisted States are wrapped here, so this method never returns
            // normally.
            throw new RepositoryFailureException(ex);
        }
    }

    /// <summary>
    /// Class UpdateFactory.
    /// </summary>
    internal class DepartmentUpdateFactory : IUpdateFactory<Department>, IDbToBusinessEntityNameMapper
    {

        #region IUpdateFactory Members

        /// <summary>
        /// Constructs the update command that would handle the update of the given department.
        /// </summary>
        /// <param name="database">The database to add the command to.</param>
        /// <param name="department">The department.</param>
        /// <returns>A SqlCommand object.</returns>
        public DbCommand ConstructUpdateCommand(Database database, Department department)
        {
            // Same parameters and null branching as ConstructInsertCommand, but the command calls
            // UpdateDepartment.
            DbCommand command = null;

            command = database.GetStoredProcCommand(
                "UpdateDepartment");

            if (!department.Active.HasValue)
            {
                database.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                database.AddInParameter(command, "active", DbType.Boolean, department.Active);
            }
            if (department.CreatedBy == null)
            {
                database.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                database.AddInParameter(command, "createdBy", DbType.String, department.CreatedBy);
            }
            if (!department.CreatedOn.HasValue)
            {
                database.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                database.AddInParameter(command, "createdOn", DbType.DateTime, department.CreatedOn);
            }
            if (department.DepartmentName == null)
            {
                database.AddInParameter(command, "departmentName", DbType.String);
            }
            else
            {
                database.AddInParameter(command, "departmentName", DbType.String, department.DepartmentName);
            }
            // Here departmentsID is an input that selects the row to update, so the entity must
            // already carry its key.
            database.AddInParameter(command,
                "departmentsID",
                DbType.Int32,
                department.DepartmentsID);
            if (department.LastUpdatedBy == null)
            {
                database.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                database.AddInParameter(command, "lastUpdatedBy", DbType.String, department.LastUpdatedBy);
            }
            if (!department.LastUpdatedOn.HasValue)
            {
                database.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                database.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, department.LastUpdatedOn);
            }
            // LocationID is sent without a null branch, as in the insert.
            database.AddInParameter(command,
                "locationID",
                DbType.Int32,
                department.LocationID);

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
            // This mapper includes departmentsID, unlike the insert mapper, because departmentsID
            // is an input to UpdateDepartment.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "departmentName":
                    return "DepartmentName";
                case "departmentsID":
                    return "DepartmentsID";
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
    #endregion
}
