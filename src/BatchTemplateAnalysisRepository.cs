using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Methods of this class assist in the data source operations for the <see cref="BatchTemplateAnalysis"/> domain model.
    /// </summary>
    public sealed class BatchTemplateAnalysisRepository : Repository<BatchTemplateAnalysis>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BatchTemplateAnalysisRepository"/> class.
        /// </summary>
        /// <param name="databaseName">Name of the database to connect to.</param>
        public BatchTemplateAnalysisRepository(string databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// Returns a <see cref="BatchTemplateAnalysis"/> from the database based on the batchID passed.
        /// </summary>
        /// <param name="batchID">Unique Identifier.</param>
        /// <returns>Collection of <see cref="BatchTemplateAnalysis"/> matching the criteria.</returns>
        public List<BatchTemplateAnalysis> GetBatchTemplateAnalysisByBatchID(Int64 batchID)
        {
            // The selection factory is created outside the try so the catch block can hand it to
            // HandleSqlException as the name mapper for validation errors.
            var selectFactory = new GetBatchTemplateAnalysisByBatchIDSelectionFactory();
            try
            {
                return Find(selectFactory, new GetBatchTemplateAnalysisByBatchIDFactory(), batchID);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return after the catch block is never
                // reached from here.
                HandleSqlException(ex, selectFactory);
            }

            // Reached only if HandleSqlException returns, which the shown code never does; keeps
            // the compiler satisfied that every path returns a value.
            return new List<BatchTemplateAnalysis>();
        }

        /// <summary>
        /// Returns all the BatchTemplateAnalysis from the database.
        /// </summary>
        /// <returns>Collection of <see cref="BatchTemplateAnalysis"/> matching the criteria.</returns>
        public List<BatchTemplateAnalysis> GetAllFromBatchTemplateAnalysis()
        {
            // Kept outside the try so the catch block can pass it on; its mapper throws for any
            // name, so a state 1 error on this call raises ArgumentException instead of a
            // validation exception.
            var selectFactory = new GetAllFromBatchTemplateAnalysisSelectionFactory();
            try
            {
                // The stored procedure takes no parameters, so an empty NullableIdentity stands in
                // for the selection key.
                return Find(selectFactory, new GetAllFromBatchTemplateAnalysisFactory(), new NullableIdentity());
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            // Never reached through the shown code, because HandleSqlException always throws.
            return new List<BatchTemplateAnalysis>();
        }

        /// <summary>
        /// Looks up a single entry by its own id; the id is an int here even though the entity and
        /// the update command carry it as Int64.
        /// </summary>
        public BatchTemplateAnalysis GetBatchTemplateAnalysisByBatchTemplateAnalysisID(int batchTemplateAnalysisIDField)
        {
            var selectFactory = new GetBatchTemplateAnalysisByBatchTemplateAnalysisIDSelectionFactory();
            try
            {
                // FindOne builds the entity with the factory below from the row the stored
                // procedure returns.
                return FindOne(selectFactory, new GetBatchTemplateAnalysisByBatchTemplateAnalysisIDFactory(), batchTemplateAnalysisIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            // Never reached through the shown code, because HandleSqlException always throws;
            // callers should not expect an empty entity on failure.
            return new BatchTemplateAnalysis();
        }

        /// <summary>
        /// Returns a collection of <see cref="BatchTemplateAnalysis" /> from the database.
        /// </summary>
        /// <param name="batchTemplateAnalysisID">Primary Identity.</param>
        /// <param name="batchID">Unique Identifier.</param>
        /// <param name="schemeID">Unique Identifier.</param>
        /// <param name="standardID">Unique Identifier.</param>
        /// <param name="position">Position of the Standard sample/analysis in the scheme.</param>
        /// <param name="standardAtBeginning">Indicates that the Standard sample/analysis must appear at the start of the batch.</param>
        /// <param name="standardAtEnd">Indicates that the Standard sample/analysis must appear at the end of the batch.</param>
        /// <param name="flag">Used to identify the scheme as a static scheme or a scheme added by the user.</param>
        /// <param name="active">Indicates whether the BatchTemplateAnalysis is active or has been removed.</param>
        /// <param name="currentPage">Indicates the number of the page that should be returned.</param>
        /// <param name="pageSize">Indicates the maximum number of BatchTemplateAnalysis entries that should be returned on a page.</param>
        /// <param name="sortBy">The name of the column to be sorted.</param>
        /// <param name="belongsTo">Belongs To.</param>
        /// <param name="recordID">Record Id.</param>
        /// <returns>Collection of <see cref="BatchTemplateAnalysis"/> matching the criteria.</returns>
        public List<BatchTemplateAnalysis> GetBatchTemplateAnalysisSearch(Nullable<Int64> batchTemplateAnalysisID, Nullable<Int64> batchID, Nullable<Int32> schemeID, Nullable<Int32> standardID, Nullable<Int32> position, Nullable<bool> standardAtBeginning, Nullable<bool> standardAtEnd, Nullable<Int32> flag, Nullable<bool> active, Nullable<Int32> currentPage, Nullable<Int32> pageSize, string sortBy, string belongsTo, string recordID)
        {
            var selectFactory = new GetBatchTemplateAnalysisSearchSelectionFactory();
            try
            {
                // Every search argument is optional and passed through as given; paging and
                // sorting are left to the stored procedure behind the search factory.
                var identity = new GetBatchTemplateAnalysisSearchIdentity(batchTemplateAnalysisID, batchID, schemeID, standardID, position, standardAtBeginning, standardAtEnd, flag, active, currentPage, pageSize, sortBy, belongsTo, recordID);
                return Find(selectFactory, new GetBatchTemplateAnalysisSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            // Never reached through the shown code, because HandleSqlException always throws.
            return new List<BatchTemplateAnalysis>();
        }

        /// <summary>
        /// Persist a newly constructed concrete instance to data source.
        /// </summary>
        /// <param name="batchTemplateAnalysis"><see cref="BatchTemplateAnalysis"/> to be saved to data source.</param>
        public void Add(BatchTemplateAnalysis batchTemplateAnalysis)
        {
            var insertFactory = new BatchTemplateAnalysisInsertFactory();
            try
            {
                // Calls the base class overload with the insert factory, which also maps parameter
                // names if the insert reports a validation error.
                Add(insertFactory, batchTemplateAnalysis);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Remove an existing instance from the data source.
        /// </summary>
        /// <param name="batchTemplateAnalysisID">Primary Identity.</param>
        public void Remove(Int64 batchTemplateAnalysisID)
        {
            var deleteFactory = new BatchTemplateAnalysisDeleteFactory();
            try
            {
                // Calls the base class overload; the id is the only value the delete command
                // receives.
                Remove(deleteFactory, batchTemplateAnalysisID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Persists changes to an existing <see cref="BatchTemplateAnalysis"/> to data source.
        /// </summary>
        /// <param name="batchTemplateAnalysis"><see cref="BatchTemplateAnalysis"/> to be saved to data source.</param>
        public void Save(BatchTemplateAnalysis batchTemplateAnalysis)
        {
            var updateFactory = new BatchTemplateAnalysisUpdateFactory();
            try
            {
                // Calls the base class overload; the update factory also serves as the name mapper
                // for any validation error it raises.
                Save(updateFactory, batchTemplateAnalysis);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Handles the SQL exception.
        /// </summary>
        /// <param name="ex">SQL Exception.</param>
        /// <param name="mapper">DB to BusinessEntity Name Mapper.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the SQL Server error number for messages raised by RAISERROR without a
            // message id, so only errors raised by the stored procedures themselves are translated
            // here.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The stored procedures use the error state to choose the kind of failure: 1 for
                // validation, 2 for concurrency. Any other state falls through to the general
                // failure below.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A state 1 message must read "parameter:text". Without a colon,
                        // messageDetail[1] throws IndexOutOfRangeException; any further colons cut
                        // the text short at the second part. For example, "name:Required" maps to
                        // property "Name" with text "Required".
                        string[] messageDetail = ex.Errors[0].Message.Split(':');
                        // The mapper throws ArgumentException for a parameter name it does not
                        // know, and that exception replaces the validation error.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageDetail[0]), messageDetail[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Every other SQL error, including states other than 1 and 2, is wrapped as a general
            // repository failure.
            throw new RepositoryFailureException(ex);
        }
    }
}
