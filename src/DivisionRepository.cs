using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides access to the underlying persistence store of division information.
    /// </summary>
    public sealed class DivisionRepository : Repository<Division>
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="DivisionRepository"/> class.
        /// </summary>
        /// <param name="databaseName">The name of the database that holds information about a division.</param>
        public DivisionRepository(string databaseName) : base(databaseName)
        {
        }

        #endregion

        #region Methods
        /// <summary>
        /// Gets all selection fields of the Division.
        /// </summary>
        /// <returns>A List of the business entities contains the selection fileds of the Division.</returns>
        public List<Division> GetAllFromDivision()
        {
            // The factory is declared outside the try so the catch block can hand it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> getAllFromDivisionSelectionFactory =
                    new GetAllFromDivisionSelectionFactory();

            try
            {
                // The identity carries no values; the procedure for all divisions takes no
                // parameters.
                NullableIdentity nullableIdentity = new NullableIdentity();

                return this.Find<NullableIdentity>(getAllFromDivisionSelectionFactory,
                                                    new GetAllFromDivisionFactory(),
                                                    nullableIdentity);
            }

            catch (SqlException ex)
            {
                // HandleSqlException always throws, so control never reaches the return below
                // after a SqlException.
                this.HandleSqlException(ex, getAllFromDivisionSelectionFactory);
            }

            // This return only satisfies the compiler; every path through the catch leaves by an
            // exception.
            return new List<Division>();
        }

        /// <summary>
        /// Gets the Division information with the given Division Identifier.
        /// </summary>
        /// <param name="DivisionIDField">The division identifier used to retrieve the division information.</param>
        /// <returns>
        ///  A Division business entity with the given division identifier.
        /// </returns>
        public Division GetDivisionByDivisionID(Int16 DivisionIDField)
        {
            ISelectionFactory<Int16> divisionSelectionFactory =
                new GetDivisionByDivisionIDSelectionFactory();

            try
            {
                // Any error that is not a SqlException passes through to the caller unchanged.
                return this.FindOne<Int16>(divisionSelectionFactory,
                                                 new GetDivisionByDivisionIDFactory(),
                                                 DivisionIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, divisionSelectionFactory);
            }

            // Unreachable in practice, because HandleSqlException always throws.
            return new Division();
        }

        /// <summary>
        /// Finds the list of divison instances in the persistent store that meets all the criteria specified by the method parameters.
        /// </summary>
        /// <param name="divisionID">The unique identifier for the Division.</param>
        /// <param name="divisionName">The Division name.</param>
        /// <param name="divisionDescription">The description of the Division.</param>
        /// <param name="flags">A numeric flag representing 32 different flags for the Division, meaning compressed information.</param>
        /// <param name="currentPage">The number of the page of a multiple page result. Pagination is enabled only if this value is greater than 0.</param>
        /// <param name="pageSize">The number of rows in a page of a multiple page result. Pagination is enabled only if this value is greater than 0.</param>
        /// <param name="sortBy">A string representing the colums that needs to be summed up separated by commas. The sorting is descending if the name of the column is followed by the text "DESC" (case insensitive). Otherwise the sorting is ascending.</param>
        /// <returns>
        /// A List of Division business entities that meet the the provided criteria..
        /// </returns>
        public List<Division> GetDivisionSearch(
            Int16? divisionID,
            string divisionName,
            string divisionDescription,
            int? flags,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            // The search factory's mapper knows only the search parameters, so validation names
            // raised by the search procedure must be among them.
            ISelectionFactory<GetDivisionSearchIdentity> divisionSelectionFactory =
                new GetDivisionSearchSelectionFactory();

            try
            {
                // Null criteria are passed through as is; the search factory hands them straight
                // to the procedure.
                GetDivisionSearchIdentity getDivisionSearchIdentity =
                    new GetDivisionSearchIdentity(
                        divisionID,
                        divisionName,
                        divisionDescription,
                        flags,
                        currentPage,
                        pageSize,
                        sortBy);

                return this.Find<GetDivisionSearchIdentity>(divisionSelectionFactory,
                                                    new GetDivisionSearchFactory(),
                                                    getDivisionSearchIdentity);
            }

            catch (SqlException ex)
            {
                this.HandleSqlException(ex, divisionSelectionFactory);
            }

            return new List<Division>();
        }

        /// <summary>
        /// Persist a newly created division into the LIMS database.
        /// </summary>
        /// <param name="division"> A Division instance that is to be added.</param>
        public void Add(Division division)
        {
            // The factory serves twice: it builds the insert command and, after the cast below,
            // maps validation names.
            IInsertFactory<Division> divisionInsertFactory =
                new DivisionInsertFactory();

            try
            {
                this.Add
                    (divisionInsertFactory,
                    division);
            }
            catch (SqlException ex)
            {
                // The cast succeeds because DivisionInsertFactory implements both interfaces.
                HandleSqlException
                        (ex,
                         divisionInsertFactory);
            }
        }


        /// <summary>
        /// Removes the specified division from the LIMS database.
        /// </summary>
        /// <param name="DivisionID">The primary identifier of the division whose information is to be removed.</param>
        public void Remove(Int16 DivisionID)
        {
            // DivisionDeleteFactory must also implement IDbToBusinessEntityNameMapper, or the cast
            // in the catch block throws InvalidCastException and hides the SQL error.
            IDeleteFactory<Int16> divisionDeleterFactory =
                    new DivisionDeleteFactory();

            try
            {
                this.Remove<Int16>(
                    divisionDeleterFactory,
                    DivisionID);

            }
            catch (SqlException ex)
            {
                HandleSqlException
                        (ex,
                         divisionDeleterFactory);
            }
        }

        /// <summary>
        /// Save changes that were made to an division instance previously retrieved from the database back to the persistent store.
        /// </summary>
        /// <param name="division">A Division instance whose state needs to be saved back to the LIMS database.</param>
        public void Save(Division division)
        {
            // Validation names raised by UpdateDivision are mapped through this same factory
            // instance.
            IUpdateFactory<Division> divisionUpdateFactory =
                new DivisionUpdateFactory();

            try
            {
                this.Save
                    (divisionUpdateFactory,
                    division);
            }
            catch (SqlException ex)
            {
                HandleSqlException
                        (ex,
                         divisionUpdateFactory);
            }
        }

        /// <summary>
        /// Handles the SQL exception.
        /// </summary>
        /// <param name="ex">The <see cref="SqlException" /> instance that is to be handled.</param>
        /// <param name="mapper">An instance of type <see cref="IDbToBusinessEntityNameMapper"/> used for mapping the name of an output parameter of the stored procedure to the corresponding name of the business entity.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // The SqlException method will always throw an exception to the caller.
            // Basic validation errors raise the error information to the client, to be propagated back to the user.

            // For validation errors, state 1 is used.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Only user errors raised with number 50000 are split by state; every other number
                // becomes a RepositoryFailureException.
                switch (ex.State)
                {
                    // The message must hold at least one colon: with none, errors[1] throws
                    // IndexOutOfRangeException. Text after a second colon is dropped, so
                    // "divisionName: bad: value" reports only " bad".
                    case SQLServer.ErrorCodes.ValidationError:
                        // For basic validation errors, we send a friendly error back to the client which can be shown to the user.
                        // We need to tweak the error given to us by the database, so that it makes sense to the user.
                        // The error returned by the database is of the form: Name: Error_Message.
                        string[] errors = ex.Errors[0].Message.Split(':');
                        // The message part keeps the space that follows the colon, for example "
                        // Name is required".
                        throw new RepositoryValidationException(
                                                    mapper.MapDbParameterToBusinessEntityProperty(errors[0]),               // Name of property with error
                                                    errors[1],                                                                                              // Error message
                                                    ex);

                    // State 2 marks a concurrency conflict; any state other than 1 or 2 falls
                    // through to RepositoryFailureException.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Timestamp error raising a concurrency violation error.
                        throw new ConcurrencyViolationException(
                            ex.Message, // The message here is not important
                            ex);

                }
            }

            // For any other kind of error, we simply throw an exception containing the SQL error information.
            throw new RepositoryFailureException(ex);
        }
      #endregion
    }
}
