namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Repository to store Mills
    /// </summary>
    public sealed class MillsRepository : Repository<Mills>
    {
        /// <summary>
        ///  Initializes an instance of the MillsRepository class.
        /// </summary>
        /// <param name="databaseName">A string indicating which database is to be used for finding the object.
        /// The database name must match one of the Enterprise Library data connection settings</param>
        /// <exception cref="System.ArgumentException">Thrown when the databaseName parameter is an empty string</exception>
        /// <exception cref="System.ArgumentNullException">Thrown when the databaseName parameter is null</exception>
        /// <exception cref="System.InvalidOperationException">Thrown when the the databaseName does not match a data
        /// database instance in the Enterprise Libray data configuration settings</exception>
        public MillsRepository(string databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// Retrieves all Mills form the database
        /// </summary>
        /// <returns>All the Mills detalils</returns>
        /// <exception cref="ConcurrencyViolationException">Thrown when a concurrency violation
        /// is encountered</exception>
        /// <exception cref="RepositoryValidationException">Thrown when a validation error in a Stored Procedure
        /// has occurred</exception>
        /// <exception cref="RepositoryFailureException">Thrown when a database exception is encountered</exception>
        public List<Mills> GetAllFromMills()
        {
            // The factory stays outside the try block so the catch can map error names.
            GetAllFromMillsSelectionFactory factory = new GetAllFromMillsSelectionFactory();

            try
            {
                // NullableIdentity only marks a select-all; it carries no filter.
                NullableIdentity nullIdentity = new NullableIdentity();
                return this.Find(factory, new GetAllFromMillsFactory(), nullIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws.
                this.HandleSqlException(ex, factory);
            }

            // Never reached, because the catch always throws.
            return new List<Mills>();
        }

        /// <summary>
        /// Retrieves a Mills entity with the specified MillsID.
        /// </summary>
        /// <param name="millsID">MillsID of the Mills to be retrieved</param>
        /// <returns>The Mills with the specified MillsID</returns>
        /// <exception cref="ConcurrencyViolationException">Thrown when a concurrency violation
        /// is encountered</exception>
        /// <exception cref="RepositoryValidationException">Thrown when a validation error in a Stored Procedure
        /// has occurred</exception>
        /// <exception cref="RepositoryFailureException">Thrown when a database exception is encountered</exception>
        public Mills GetMillsByMillsID(int millsID)
        {
            GetMillsByMillsIDSelectionFactory factory = new GetMillsByMillsIDSelectionFactory();

            try
            {
                // FindOne returns one row built by GetMillsByMillsIDFactory.
                return this.FindOne(factory, new GetMillsByMillsIDFactory(), millsID);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the method never returns normally after a
                // database error.
                this.HandleSqlException(ex, factory);
            }

            // Never reached after an exception, because HandleSqlException always throws.
            return new Mills();
        }

        /// <summary>
        /// Adds the specified Mills  and assigns it an ID.
        /// </summary>
        /// <param name="mills">The object to insert</param>
        /// <exception cref="ConcurrencyViolationException">Thrown when a concurrency violation
        /// is encountered</exception>
        /// <exception cref="RepositoryValidationException">Thrown when a validation error in a Stored Procedure
        /// has occurred</exception>
        /// <exception cref="RepositoryFailureException">Thrown when a database exception is encountered</exception>
        public void Add(Mills mills)
        {
            MillsInsertFactory factory = new MillsInsertFactory();

            try
            {
                // After a successful insert, the new ID is written to mills.MillsID through
                // SetNewID.
                this.Add(factory, mills);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Removes the Mills from the database
        /// </summary>
        /// <param name="millsID">The ID of the object to remove</param>
        /// <exception cref="ConcurrencyViolationException">Thrown when a concurrency violation
        /// is encountered</exception>
        /// <exception cref="RepositoryValidationException">Thrown when a validation error in a Stored Procedure
        /// has occurred</exception>
        /// <exception cref="RepositoryFailureException">Thrown when a database exception is encountered</exception>
        public void Remove(int millsID)
        {
            MillsDeleteFactory factory = new MillsDeleteFactory();

            try
            {
                // Errors are mapped through MillsDeleteFactory, which knows only millsID.
                this.Remove(factory, millsID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Saves the Mills. Concurrency checking occurs by comparing the provided Last Updated On property
        /// with the current value in the database before saving
        /// </summary>
        /// <param name="mills">The Mills to save</param>
        /// <exception cref="ConcurrencyViolationException">Thrown when a concurrency violation
        /// is encountered</exception>
        /// <exception cref="RepositoryValidationException">Thrown when a validation error in a Stored Procedure
        /// has occurred</exception>
        /// <exception cref="RepositoryFailureException">Thrown when a database exception is encountered</exception>
        public void Save(Mills mills)
        {
            MillsUpdateFactory factory = new MillsUpdateFactory();

            try
            {
                // MillsUpdateFactory is the name mapper used for validation errors raised by the
                // update.
                this.Save(factory, mills);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Retreves all Mills based on seach filters and search criterion.
        /// </summary>
        /// <param name="locationID">LocationID of Mills to be retrieved</param>
        /// <param name="millsID">MillsID of Mills to be retrieved</param>
        /// <param name="currentPage">current Pageof Mills to be retrieved</param>
        /// <param name="pageSize">pageSize of Mills to be retrieved</param>
        /// <param name="sortBy">SortBy of Mills to be retrieved</param>
        /// <returns>The list of Mills as per the seach filters and search criterion.</returns>
        /// <exception cref="ConcurrencyViolationException">Thrown when a concurrency violation
        /// is encountered</exception>
        /// <exception cref="RepositoryValidationException">Thrown when a validation error in a Stored Procedure
        /// has occurred</exception>
        /// <exception cref="RepositoryFailureException">Thrown when a database exception is encountered</exception>
        public List<Mills> GetMillsSearch(int? locationID, int? millsID, int? currentPage, int? pageSize, string sortBy)
        {
            GetMillsSearchSelectionFactory factory = new GetMillsSearchSelectionFactory();

            try
            {
                // Paging and sorting are stored in the identity, but the selection factory sends
                // only locationID and millsID.
                GetMillsSearchIdentity searchCriteria = new GetMillsSearchIdentity(locationID, millsID, currentPage, pageSize, sortBy);

                // Rows are built with the same row factory as GetAllFromMills.
                return this.Find(factory, new GetAllFromMillsFactory(), searchCriteria);
            }
            catch (SqlException ex)
            {
                // Every name passed to this factory's mapper throws ArgumentException, so a
                // validation error from the search comes out as ArgumentException.
                this.HandleSqlException(ex, factory);
            }

            return new List<Mills>();
        }

        /// <summary>
        /// Handles the SQL exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="mapper">The mapper.</param>
        /// <exception cref="RepositoryValidationException">Thrown when a validation error in a Stored Procedure has occurred</exception>
        /// <exception cref="RepositoryFailureException">Thrown when a database exception is encountered</exception>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the number SQL Server gives to errors raised with a message string, the
            // number used by custom procedure errors.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State 1 is validation and state 2 is concurrency. Other states fall through to a
                // failure exception.
                switch (ex.State)
                {
                    // Validation error
                    case SQLServer.ErrorCodes.ValidationError:
                        // The message must read "parameter:text", for example
                        // "millsName:Required". With no colon, split[1] throws
                        // IndexOutOfRangeException.
                        string[] split = ex.Errors[0].Message.Split(new[] { ':' });
                        // The mapper throws ArgumentException for a name it does not know.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(split[0]), split[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Every other SQL error becomes a RepositoryFailureException, so this method never
            // returns normally.
            throw new RepositoryFailureException(ex);
        }
    }
}
