using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Proxy repository class for the entity SQCDataSource.
    /// </summary>
    public sealed class SQCDataSourceRepository : Repository<SQCDataSource>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SQCDataSourceRepository"/> class.
        /// </summary>
        /// <param name="databaseName">Name of the database.</param>
        public SQCDataSourceRepository(string databaseName) : base(databaseName) { }


#region Generated Methods
        /// <summary>
        /// Gets all from sqcdatasource.
        /// </summary>
        /// <returns></returns>
        public List<SQCDataSource> GetAllFromSQCDataSource()
        {
            // The selection factory is created outside the try so the catch can pass it to
            // HandleSqlException as the name mapper for validation errors.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSQCDataSourceSelectionFactory();
            try
            {
                return Find(selectionFactory,
                            new GetAllFromSQCDataSourceFactory(),
                            new NullableIdentity());
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return below is reached only to satisfy
                // the compiler.
                HandleSqlException(ex, selectionFactory);
            }
            // Never reached at run time, since every SqlException path ends in a throw.
            return new List<SQCDataSource>();
        }

        /// <summary>
        /// Gets the sqcdatasource by sqcdatasource ID.
        /// </summary>
        /// <param name="SQCDataSourceIDField">The SQCDataSourceID field.</param>
        /// <returns></returns>
        public SQCDataSource GetSQCDataSourceBySQCDataSourceID(int SQCDataSourceIDField)
        {
            // The mapper only knows "SQCDataSourceID" style names, so a validation error naming
            // another parameter surfaces as an ArgumentException.
            ISelectionFactory<int> selectionFactory = new GetSQCDataSourceBySQCDataSourceIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory,
                            new GetSQCDataSourceBySQCDataSourceIDFactory(),
                            SQCDataSourceIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // Never reached, because HandleSqlException always throws; callers do not get an empty
            // entity on database failure.
            return new SQCDataSource();
        }

        /// <summary>
        /// Gets the SQC data source search.
        /// </summary>
        /// <param name="sQCDataSourceID">The SQCDataSourceID.</param>
        /// <param name="name">The name.</param>
        /// <param name="whereClause">The where clause.</param>
        /// <param name="divisionID">The division ID.</param>
        /// <param name="locationID">The location ID.</param>
        /// <param name="flags">The flags.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortBy">The sort by.</param>
        /// <returns></returns>
        public List<SQCDataSource> GetSQCDataSourceSearch(Int32? sQCDataSourceID, String name, String whereClause, Int16? divisionID, Int32? locationID, Int32? flags, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            // Every search argument is nullable and is passed as it stands in one identity object
            // to the stored procedure.
            ISelectionFactory<GetSQCDataSourceSearchIdentity> selectionFactory = new GetSQCDataSourceSearchSelectionFactory();
            try
            {
                return Find(selectionFactory,
                            new GetSQCDataSourceSearchFactory(),
                            new GetSQCDataSourceSearchIdentity(sQCDataSourceID,name,whereClause,divisionID,locationID,flags,currentPage,pageSize,sortBy));
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<SQCDataSource>();
        }

        /// <summary>
        /// Adds the specified SQC data source.
        /// </summary>
        /// <param name="sQCDataSource">The SQC data source.</param>
        public void Add(SQCDataSource sQCDataSource)
        {
            // The insert factory doubles as the mapper that turns stored-procedure parameter names
            // into entity property names.
            SQCDataSourceInsertFactory insertFactory = new SQCDataSourceInsertFactory();
            try
            {
                Add(insertFactory, sQCDataSource);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes the specified SQC data source.
        /// </summary>
        /// <param name="SQCDataSourceID">The SQCDataSourceID.</param>
        public void Remove(Int32 SQCDataSourceID)
        {
            // The delete factory also serves as the mapper for validation errors raised by the
            // delete procedure.
            IDeleteFactory<int> deleteFactory = new SQCDataSourceDeleteFactory();
            try
            {
                Remove(deleteFactory, SQCDataSourceID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Saves the specified SQC data source.
        /// </summary>
        /// <param name="sQCDataSource">The SQC data source.</param>
        public void Save(SQCDataSource sQCDataSource)
        {
            // The update factory maps the update procedure's parameter names back to SQCDataSource
            // properties for validation errors.
            SQCDataSourceUpdateFactory updateFactory = new SQCDataSourceUpdateFactory();
            try
            {
                Save(updateFactory, sQCDataSource);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Processes many sqc data source XML.
        /// </summary>
        /// <param name="itemXML">The item XML.</param>
        /// <returns></returns>
        public List<SQCDataSource> ProcessManySQCDataSourceXML(String itemXML)
        {
            // The whole batch travels as one XML string, and the rows the procedure returns become
            // the result list.
            ISelectionFactory<string> selectionFactory = new ProcessManySQCDataSourceXMLSelectionFactory();
            try
            {
               return Find(selectionFactory,
                                  new ProcessManySQCDataSourceXMLFactory(),
                                  itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<SQCDataSource>();
        }
        #endregion

        /// <summary>
        /// Handles the SQL exception.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="mapper">The mapper.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is what SQL Server assigns to RAISERROR with a message text, so
            // only errors raised by the procedures reach the state-based mapping.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // State 1 expects a message of the form "parameter:text"; a message without a
                    // colon makes errStr[1] throw IndexOutOfRangeException instead.
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error in the collection is parsed, and every colon
                        // splits, so text after a second colon is dropped.
                        string[] errStr = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(
                                        mapper.MapDbParameterToBusinessEntityProperty(errStr[0]),
                                        errStr[1], ex);
                    // State 2 is reported as a concurrency conflict with the full message kept.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Generic exception
            throw new RepositoryFailureException(ex);
        }


    }
}
