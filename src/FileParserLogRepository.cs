using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.SqlClient;
using System.Security.Permissions;
using System.Data.Common;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides methods allowing the Business layer to Add, Remove, and Save FileParserLog instances.
    /// The Business layer should set up a FileParserLogRepository instance in a using block.
    /// There should be one Repository instance per scenario. Note that the IDisposable pattern is
    /// used twice in each Repository instance.
    /// </summary>
    public sealed class FileParserLogRepository
                 : Repository<FileParserLog>
    {
        /// <summary>
        /// Keeps the name given to the base constructor.
        /// </summary>
        private string databaseName;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileParserLogRepository"/> class.
        /// </summary>
        /// <param name="databaseName">Name of the database as specified in either the Enterprise Library Configuration GUI or in a properly configured app.config file.</param>
        public FileParserLogRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Retrieves all FileParserLog instances from the database as a Collection.
        /// </summary>
        /// <returns>A collection of 0 or more FileParserLog instances.</returns>
        public List<FileParserLog> GetAllFromFileParserLog()
        {
            // The factory is created outside the try block so the catch can pass it along as the
            // mapper for error names.
            ISelectionFactory<NullableIdentity> getAllFromFileParserLogSelFactory = new GetAllFromFileParserLogSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();

                return this.Find(getAllFromFileParserLogSelFactory, new GetAllFromFileParserLogFactory(), nullableIdentity);
            }
            catch (SqlException e)
            {
                // HandleSqlException always throws, so the empty list below is returned only when
                // control goes past the catch, which does not happen.
                HandleSqlException(e, getAllFromFileParserLogSelFactory);
            }

            return new List<FileParserLog>();
        }

        /// <summary>
        /// Retrieves exactly one record as a FileParserLog instance.
        /// </summary>
        /// <param name="fileParserLogIDField">The identifier of the record you desire.</param>
        /// <returns>A single FileParserLog instance.</returns>
        /// <remarks>A RepositoryIdentityException will be thrown unless exactly one record is found.</remarks>
        public FileParserLog GetFileParserLogByFileParserLogID(int fileParserLogIDField)
        {
            ISelectionFactory<int> getFileParserLogByFileParserLogIDSelFactory = new GetFileParserLogByFileParserLogIDSelectionFactory();

            try
            {
                return this.FindOne(getFileParserLogByFileParserLogIDSelFactory, new GetFileParserLogByFileParserLogIDFactory(), fileParserLogIDField);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, getFileParserLogByFileParserLogIDSelFactory);
            }

            // As with the get-all method, this return is reached only if HandleSqlException
            // returns, which it never does.
            return new FileParserLog();
        }

        /// <summary>
        /// Adds a record to the database based on the data in a FileParserLog instance.
        /// </summary>
        /// <param name="fileParserLog">FileParserLog instance containing the data to insert into the database.</param>
        public void Add(FileParserLog fileParserLog)
        {
            FileParserLogInsertFactory fileParserLogInsFactory = new FileParserLogInsertFactory();

            try
            {
                this.Add(fileParserLogInsFactory, fileParserLog);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, fileParserLogInsFactory);
            }
        }

        /// <summary>
        /// Removes a single record from the database.
        /// </summary>
        /// <param name="fileParserLogID">The identifier of the record to delete.</param>
        public void Remove(int fileParserLogID)
        {
            IDeleteFactory<int> fileParserLogDelFactory = new FileParserLogDeleteFactory();

            try
            {
                base.Remove(fileParserLogDelFactory, fileParserLogID);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, fileParserLogDelFactory);
            }
        }

        /// <summary>
        /// Saves modifications to a record in the database based on the data in a FileParserLog instance.
        /// </summary>
        /// <param name="fileParserLog">FileParserLog instance containing the data to save to the database.</param>
        public void Save(FileParserLog fileParserLog)
        {
            FileParserLogUpdateFactory fileParserLogUpFactory = new FileParserLogUpdateFactory();

            try
            {
                this.Save(fileParserLogUpFactory, fileParserLog);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, fileParserLogUpFactory);
            }
        }

        /// <summary>
        /// Converts a SqlException into a repository exception and always throws; it never returns
        /// normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is the number SQL Server gives to messages raised with a custom
            // text; State then picks how the message is read.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // State 1 expects a message of the form "parameter:message", for example
                    // "statusID:Unknown status" gives StatusID with the text "Unknown status".
                    case SQLServer.ErrorCodes.ValidationError:
                        // A message with no colon leaves report with one element, so report[1]
                        // throws IndexOutOfRangeException.
                        string[] report = ex.Errors[0].Message.Split(new char[] { ':' });
                        // An unknown parameter name makes the mapper throw ArgumentException here
                        // instead of a validation exception.
                        string propertyName = mapper.MapDbParameterToBusinessEntityProperty(report[0]);
                        throw new RepositoryValidationException(propertyName, report[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // State 2 is reported as a concurrency violation, and the whole server
                        // message is kept.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for any other error number, or for 50000 with a state other than 1 or 2.
            throw new RepositoryFailureException(ex);
        }
    
        /// <summary>
        /// Retrieves 0 or more FileParserLog instances matching the supplied search criteria.
        /// </summary>
        /// <param name="locationID">The location to filter on.</param>
        /// <param name="flags">The flags to filter on.</param>
        /// <param name="flagsOperator">The operator applied to the flags filter.</param>
        /// <param name="statusID">The status to filter on.</param>
        /// <param name="currentPage">The page to return.</param>
        /// <param name="pageSize">The number of records per page.</param>
        /// <param name="sortBy">The sort expression.</param>
        /// <returns>A collection of 0 or more FileParserLog instances.</returns>
        public List<FileParserLog> GetFileParserLogSearch(Nullable<int> locationID, Nullable<int> flags, Nullable<int> flagsOperator, Nullable<int> statusID, Nullable<int> currentPage, Nullable<int> pageSize, String sortBy)
        {
            ISelectionFactory<GetFileParserLogSearchIdentity> getFileParserLogSearchSelFactory =
                    new GetFileParserLogSearchSelectionFactory();

            try
            {
                // Every criterion can be null; the nulls are passed on to the search identity
                // unchanged.
                GetFileParserLogSearchIdentity getFileParserLogSearchIdentity = new GetFileParserLogSearchIdentity(locationID, flags, flagsOperator, statusID, currentPage, pageSize, sortBy);

                return this.Find(getFileParserLogSearchSelFactory, new GetFileParserLogSearchFactory(), getFileParserLogSearchIdentity);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, getFileParserLogSearchSelFactory);
            }

            return new List<FileParserLog>();
        }
    }
}
