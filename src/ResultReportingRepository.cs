/*
 * Gives the rest of the program typed result-reporting operations. Each public method builds a
 * factory, hands it to a base Repository call (Find, FindOne, Add, Save or Remove) and catches
 * SqlException. The same factory is then passed as the name mapper to HandleSqlException, which
 * turns the error into a repository exception that uses entity property names. The filtered
 * queries all build their rows through GetResultReportingByResultReportingIDFactory. The XML
 * writes and the ID-list delete go through Remove, like the single delete.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ResultReportingRepository : Repository<ResultReporting>
    {
        #region Constructors
        private string databaseName;
        public ResultReportingRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }
        #endregion

        #region Select

        /// <summary>
        /// Lists rows through the GetAllFromResultReporting factories, with a new NullableIdentity
        /// as the selection argument.
        /// </summary>
        public List<ResultReporting> GetAllFromResultReporting()
        {
            ISelectionFactory<NullableIdentity> resultSelectionFactory = new BraveNor.LIMS.DAL.DataAccess.GetAllFromResultReportingSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                return Find<NullableIdentity>(resultSelectionFactory, new GetAllFromResultReportingFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, resultSelectionFactory);
            }
            return new List<ResultReporting>();
        }

        /// <summary>
        /// Pairs the job-ID selection factory with the shared row mapper, so the job query must
        /// return that mapper's full column set.
        /// </summary>
        public List<ResultReporting> GetResultReportingsByJobID(long jobID)
        {
            ISelectionFactory<long> resultSelectionFactory = new BraveNor.LIMS.DAL.DataAccess.GetResultReportingByJobIDSelectionFactory();
            try
            {
                return Find<long>(resultSelectionFactory, new BraveNor.LIMS.DAL.DataAccess.GetResultReportingByResultReportingIDFactory(), jobID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, resultSelectionFactory);
            }
            return new List<ResultReporting>();
        }

        public List<ResultReporting> GetResultReportingsBySampleID(long sampleID)
        {
            ISelectionFactory<long> resultSelectionFactory = new GetResultReportingBySampleIDSelectionFactory();
            try
            {
                return Find<long>(resultSelectionFactory, new GetResultReportingByResultReportingIDFactory(), sampleID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, resultSelectionFactory);
            }
            return new List<ResultReporting>();
        }

        /// <summary>
        /// Takes the same job-ID argument as GetResultReportingsByJobID but calls a different
        /// procedure; the rows are built by the same mapper.
        /// </summary>
        public List<ResultReporting> GetResultReportingByReportedUnitDiffByJobID(long jobID)
        {
            ISelectionFactory<long> resultSelectionFactory = new GetResultReportingByReportedUnitDiffSelectionFactory();
            try
            {
                return Find<long>(resultSelectionFactory, new GetResultReportingByResultReportingIDFactory(), jobID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, resultSelectionFactory);
            }
            return new List<ResultReporting>();
        }

        public ResultReporting GetResultReportingByResultReportingID(long resultIDField)
        {
            ISelectionFactory<long> resultSelectionFactory = new GetResultReportingByResultReportingIDSelectionFactory();
            try
            {
                // Uses FindOne rather than Find, keyed by the 64-bit ResultReportingID, with the
                // same row mapper as the list queries.
                return FindOne<long>(resultSelectionFactory, new GetResultReportingByResultReportingIDFactory(), resultIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, resultSelectionFactory);
            }
            return new ResultReporting();
        }

        /// <summary>
        /// Packs the job ID and the XML text into an InsertResultReportingXMLIdentity and runs the
        /// resulting command through Remove, the base call shared by these factory-based writes.
        /// </summary>
        public void InsertResultReportingXML(string xml, long jobID)
        {
            IDeleteFactory<InsertResultReportingXMLIdentity> resultSelectionFactory = new BraveNor.LIMS.DAL.DataAccess.InsertResultReportingXMLSelectionFactory();
            try
            {
                InsertResultReportingXMLIdentity insertResultIdentity = new InsertResultReportingXMLIdentity(jobID, Convert.ToString(xml));
                Remove<InsertResultReportingXMLIdentity>(resultSelectionFactory, insertResultIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, resultSelectionFactory);
            }
        }
        #endregion

        #region Insert
        /// <summary>
        /// Delegates to the base Add with a fresh ResultReportingInsertFactory, whose SetNewID
        /// copies the generated key into result.
        /// </summary>
        public void Add(ResultReporting result)
        {
            ResultReportingInsertFactory insertFactory = new ResultReportingInsertFactory();
            try
            {
                Add(insertFactory, result);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
        #endregion

        #region Remove
        public void Remove(long resultID)
        {
            IDeleteFactory<long> deleteFactory = new ResultReportingDeleteFactory();
            try
            {
                Remove<long>(deleteFactory, resultID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// Updates through ResultReportingUpdateFactory and the base Save; a concurrency error
        /// raised by the procedure comes back as ConcurrencyViolationException.
        /// </summary>
        public void Save(ResultReporting result)
        {
            ResultReportingUpdateFactory updateFactory = new ResultReportingUpdateFactory();
            try
            {
                Save(updateFactory, result);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// The IDs string reaches the procedure unparsed, as one String parameter, so its format is
        /// whatever DeleteResultReportingByResultReportingIDs accepts.
        /// </summary>
        public void DeleteResultReportingByIDs(string IDs)
        {
            ResultReportingDeleteByIDsSelectionFactory resultSelectionFactory = new ResultReportingDeleteByIDsSelectionFactory();
            try
            {
                Remove<string>(resultSelectionFactory, IDs);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, resultSelectionFactory);
            }
        }
        #endregion

        #region Update
        public void UpdateResultReportingXML(string xml)
        {
            IDeleteFactory<string> updateResultReportingXMLFactory = new UpdateResultReportingXMLSelectionFactory();
            try
            {
                Remove<string>(updateResultReportingXMLFactory, xml);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateResultReportingXMLFactory);
            }
        }
        #endregion

        #region ExceptionHandling
        /// <summary>
        /// Always throws. A user-raised SQL error in the validation or concurrency state becomes
        /// the matching repository exception. Every other SqlException, including user-raised
        /// errors in other states, becomes a RepositoryFailureException that wraps the original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error is read, and its message is expected in the form
                        // name:text. For "jobID:must be positive", the mapper turns jobID into
                        // JobID and the text is "must be positive". Anything after a second colon
                        // is dropped, and a message without a colon makes messageParts[1] throw
                        // IndexOutOfRangeException.
                        string[] messageParts = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Uses the full exception message rather than the split form.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        } 
        #endregion
    }
}
