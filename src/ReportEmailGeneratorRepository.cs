using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class ReportEmailGeneratorRepository.
    /// Generator Version: 2.0
    /// </summary>
    public sealed class ReportEmailGeneratorRepository : Repository<ReportEmailGenerator>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportEmailGeneratorRepository"/> class.
        /// </summary>
        public ReportEmailGeneratorRepository(string databaseName)
            : base(databaseName)
        {
        }
        #endregion

        #region Selection Methods

        /// <summary>
        /// Equivalent to the stored procedure GetAllFromReportEmailGenerator
        /// <returns>A list of ReportEmailGenerator entities.</returns>
        /// </summary>
        public List<ReportEmailGenerator> GetAllFromReportEmailGenerator()
        {
            // The selection factory is created outside the try block so the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectIdentity = new GetAllFromReportEmailGeneratorSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // The empty NullableIdentity is passed because the procedure takes no parameters.
                return Find(selectIdentity, new GetAllFromReportEmailGeneratorFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return after the catch is reached only
                // if it stops doing so.
                HandleSqlException(ex, selectIdentity);
            }
            // Fallback after the catch. Callers get an empty list rather than null.
            return new List<ReportEmailGenerator>();
        }

        /// <summary>
        /// Equivalent to the stored procedure GetReportEmailGeneratorByReportEmailGeneratorID
        /// <returns>A ReportEmailGenerator entity.</returns>
        /// </summary>
        public ReportEmailGenerator GetReportEmailGeneratorByReportEmailGeneratorID(Int32 ReportEmailGeneratorIDField)
        {
            ISelectionFactory<int> selectIdentity = new GetReportEmailGeneratorByReportEmailGeneratorIDSelectionFactory();

            try
            {
                // FindOne maps a single row using the ID as the only input.
                return FindOne(selectIdentity, new GetReportEmailGeneratorByReportEmailGeneratorIDFactory(), ReportEmailGeneratorIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectIdentity);
            }
            // Fallback after the catch, returning a new, unpopulated entity rather than null.
            return new ReportEmailGenerator();
        }

        /// <summary>
        /// Equivalent to the stored procedure GetReportEmailGeneratorSearch
        /// <returns>A list of ReportEmailGenerator entities.</returns>
        /// </summary>
        public List<ReportEmailGenerator> GetReportEmailGeneratorSearch(Int32? sorbySchedulerID, Boolean? active, Int32? flags, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            ISelectionFactory<GetReportEmailGeneratorSearchIdentity> selectIdentity = new GetReportEmailGeneratorSearchSelectionFactory();

            try
            {
                // Every filter may be null. Paging and sorting values are passed through unchanged
                // to the identity that the search procedure reads.
                GetReportEmailGeneratorSearchIdentity getReportEmailGeneratorSearchIdentity = new GetReportEmailGeneratorSearchIdentity(sorbySchedulerID, active, flags, currentPage, pageSize, sortBy);
                return Find(selectIdentity, new GetReportEmailGeneratorSearchFactory(), getReportEmailGeneratorSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectIdentity);
            }
            return new List<ReportEmailGenerator>();
        }
        #endregion
        
        #region Insert Functionality
        /// <summary>
        /// Equivalent to the stored procedure InsertReportEmailGenerator
        /// </summary>
        /// <param name="reportEmailGenerator">The ReportEmailGenerator entity object.</param>
        public void Add(ReportEmailGenerator reportEmailGenerator)
        {
            ReportEmailGeneratorInsertFactory insertFactory = new ReportEmailGeneratorInsertFactory();
            
            try
            {
                // Add runs the insert command built by the factory, which also reads back the
                // generated ID.
                Add(insertFactory, reportEmailGenerator, null);
            }
            catch (SqlException ex)
            {
                // The insert factory also acts as the name mapper, so validation messages that
                // name one of its parameters resolve to entity property names.
                HandleSqlException(ex, insertFactory);
            }
        }
        #endregion
        
        #region Delete Functionality
        /// <summary>
        /// Equivalent to the stored procedure DeleteReportEmailGenerator
        /// </summary>
        /// <param name="ReportEmailGeneratorID">The ReportEmailGeneratorID parameter.</param>
        public void Remove(Int32 ReportEmailGeneratorID)
        {
            IDeleteFactory<Int32> deleteIdentity = new ReportEmailGeneratorDeleteFactory();

            try
            {
                // Deletes by key only; no entity is needed.
                Remove(deleteIdentity, ReportEmailGeneratorID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteIdentity);
            }
        }
        #endregion
        
        #region Update Functionality
        /// <summary>
        /// Equivalent to the stored procedure UpdateReportEmailGenerator
        /// </summary>
        /// <param name="reportEmailGenerator">The ReportEmailGenerator entity object.</param>
        public void Save(ReportEmailGenerator reportEmailGenerator)
        {
            ReportEmailGeneratorUpdateFactory updateFactory = new ReportEmailGeneratorUpdateFactory();

            try
            {
                // Save runs the UpdateReportEmailGenerator command built by the update factory.
                Save(updateFactory, reportEmailGenerator, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        #endregion
             
        #region Processor
        /// <summary>
        /// Equivalent to the stored procedure ProcessManyReportEmailGeneratorXML
        /// </summary>
        /// <returns>A list of ReportEmailGenerator entities.</returns>
        public List<ReportEmailGenerator> ProcessManyReportEmailGeneratorXML(String itemXML)
        {
            ISelectionFactory<String> SelectIdentity = new ProcessManyReportEmailGeneratorXMLSelectionFactory();

            try
            {
                // The XML string is passed as the only input; the rows the procedure returns are
                // mapped back into entities.
                return Find(SelectIdentity, new ProcessManyReportEmailGeneratorXMLFactory(), itemXML, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, SelectIdentity);
            }
            return new List<ReportEmailGenerator>();
        }  
        #endregion
        
        #region Custom Handling
        /// <summary>
        /// Handles sql exception. Override this method to handle specific SqlException for this repository.
        /// </summary>
        /// <param name="ex">Exception that was thrown</param>
        /// <param name="dbMapper">The db to BusinessEntity Name mapper.</param>
        /// <exception cref="RepositoryValidationException">When there is Custom Data Validation violation in that is from a sqlException.</exception>
        /// <exception cref="RepositoryFailureException">When there is a sqlException.</exception>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper dbMapper)
        {
            // Error number 50000 is the number SQL Server assigns to RAISERROR calls that use a
            // message string. Other numbers always become RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The raised error's state selects the outcome: 1 is a field validation failure, 2
                // is a concurrency violation, and any other state is a general failure.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The message is expected to look like "parameterName:text". Without a
                        // ':', exception[1] throws IndexOutOfRangeException. Any extra ':' splits
                        // the text, and only the part before it is kept.
                        string[] exception = ex.Errors[0].Message.Split(':');
                        // The mapper throws ArgumentException for a name it does not know, so an
                        // unmatched prefix surfaces as ArgumentException instead of a repository
                        // exception.
                        string propertyName = dbMapper.MapDbParameterToBusinessEntityProperty(exception[0]);
                        throw new RepositoryValidationException(propertyName, exception[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        throw new RepositoryFailureException(ex);
                }
            }
            // Every path in this method throws; it never returns normally.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
