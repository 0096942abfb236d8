namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Repository to store Import Export details.
    /// </summary>
    public sealed class ImportExportRepository : Repository<ImportExport>
    {
        /// <summary>
        /// Holds the configuration name passed to the base repository.
        /// </summary>
        private string databaseName;
        /// <summary>
        ///  Initializes an instance of the ImportExportRepository class.
        /// </summary>
        /// <param name="databaseName">A string indicating which database is to be used for finding the object.
        /// The database name must match one of the Enterprise Library data conniguration settings</param>
        /// <exception cref="System.ArgumentException">Thrown when the databaseName parameter is an empty string</exception>
        /// <exception cref="System.ArgumentNullException">Thrown when the databaseName parameter is null</exception>
        /// <exception cref="System.InvalidOperationException">Thrown when the the databaseName does not match a data
        /// database instance in the Enterprise Libray data configuration settings</exception>
        public ImportExportRepository(string databaseName)
            : base(databaseName)
        {
            // The name is kept only in this field; no member shown here reads it back.
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Adds the specified Import Export object and assigns it an ID.
        /// </summary>
        /// <param name="ImportExport">The object to insert</param>
        /// <exception cref="ConcurrencyViolationException">Thrown when a concurrency violation
        /// is encountered</exception>
        /// <exception cref="RepositoryValidationException">Thrown when a validation error in a Stored Procedure
        /// has occurred</exception>
        /// <exception cref="RepositoryFailureException">Thrown when a database exception is encountered</exception>
        public void Add(ImportExport ImportExport)
        {
            // The factory is created outside the try block so that the catch can pass it to
            // HandleSqlException as the name mapper.
            ImportExportInsertFactory factory = new ImportExportInsertFactory();

            try
            {
                this.Add(factory, ImportExport);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so a database error never returns silently
                // from Add.
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Removes the Import Export object from the database.
        /// </summary>
        /// <param name="ImportExportID">The ID of the object to remove</param>
        /// <exception cref="ConcurrencyViolationException">Thrown when a concurrency violation
        /// is encountered</exception>
        /// <exception cref="RepositoryValidationException">Thrown when a validation error in a Stored Procedure
        /// has occurred</exception>
        /// <exception cref="RepositoryFailureException">Thrown when a database exception is encountered</exception>
        public void Remove(int ImportExportID)
        {
            // Kept outside the try block so the catch can map error parameter names through the
            // same factory.
            ImportExportDeleteFactory factory = new ImportExportDeleteFactory();

            try
            {
                this.Remove(factory, ImportExportID);

            }
            catch (SqlException ex)
            {
                // Always throws one of the repository exceptions; the SqlException is kept as the
                // inner exception.
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Saves the Exmport data. Concurrency checking occurs by comparing the provided Last Updated On property
        /// with the current value in the database before saving
        /// </summary>
        /// <param name="ImportExport">The Import Export to save</param>
        /// <exception cref="ConcurrencyViolationException">Thrown when a concurrency violation
        /// is encountered</exception>
        /// <exception cref="RepositoryValidationException">Thrown when a validation error in a Stored Procedure
        /// has occurred</exception>
        /// <exception cref="RepositoryFailureException">Thrown when a database exception is encountered</exception>
        public void Save(ImportExport ImportExport)
        {
            // The update factory also maps stored procedure parameter names back to ImportExport
            // property names.
            ImportExportUpdateFactory factory = new ImportExportUpdateFactory();

            try
            {
                this.Save(factory, ImportExport);
            }
            catch (SqlException ex)
            {
                // A state 2 error from the procedure surfaces here as a
                // ConcurrencyViolationException.
                this.HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Gets the Import Export entity with the specified name.
        /// </summary>
        /// <returns>The entity matches the specified ImportExportName.</returns>
        public ImportExport GetImportExportByName(string name)
        {
            // Only this factory maps error names, so validation errors are reported against its
            // parameter names.
            GetImportExportByNameSelectionFactory factory = new GetImportExportByNameSelectionFactory();

            try
            {
                // Rows are built by GetImportExportSearchFactory, the same row factory the search
                // uses.
                return this.FindOne(factory, new GetImportExportSearchFactory(), name);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            // Reached only if HandleSqlException returns, which it never does, since every path
            // through it throws.
            return new ImportExport();
        }

        /// <summary>
        /// Get ImportExport database details.
        /// </summary>
        /// <param name="locationID">The Location ID</param>
        /// <param name="importExportName">The name</param>
        /// <param name="active">The Active</param>
        /// <param name="currentPage">The Current Page</param>
        /// <param name="pageSize">The Page size</param>
        /// <param name="sortBy">The sort by</param>
        /// <returns>List of specified entity matches search and filter criteria.</returns>
        public System.Collections.Generic.List<ImportExport> GetImportExportSearch(int? locationID, string importExportName, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            // The selection factory builds the command and also maps parameter names for
            // validation errors.
            GetImportExportSearchSelectionFactory factory = new GetImportExportSearchSelectionFactory();

            try
            {
                // The active argument is accepted here, but the identity never stores it, so it
                // does not filter the search.
                GetImportExportSearchIdentity searchCriteria = new GetImportExportSearchIdentity(locationID, importExportName, active, currentPage, pageSize, sortBy);

                return this.Find(factory, new GetImportExportSearchFactory(), searchCriteria);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            // Never reached in practice, because HandleSqlException always throws.
            return new System.Collections.Generic.List<ImportExport>();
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
            // 50000 is the number SQL Server gives to errors raised with a message string rather
            // than a message id, the number used by custom procedure errors.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State tells the kinds of procedure error apart: 1 is validation and 2 is
                // concurrency. Any other state falls through to a failure exception.
                switch (ex.State)
                {
                    // Validation error
                    case SQLServer.ErrorCodes.ValidationError:
                        // The message must take the form "parameterName:text", for example
                        // "name:Name is required", which splits into "name" and "Name is
                        // required". A message with no colon makes split[1] throw
                        // IndexOutOfRangeException.
                        string[] split = ex.Errors[0].Message.Split(new[] { ':' });
                        // The mapper throws ArgumentException when the parameter name is not one
                        // it knows.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(split[0]), split[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Every other SQL error ends here, so this method never returns normally.
            throw new RepositoryFailureException(ex);
        }
    }
}
