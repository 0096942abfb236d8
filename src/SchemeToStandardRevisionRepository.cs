using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Classes

    /// <summary>
    /// Repository for scheme-to-standard revisions. Every public method runs one stored procedure
    /// through its factory and routes any SqlException through HandleSqlException, so callers only
    /// ever see repository exceptions.
    /// </summary>
    public sealed class SchemeToStandardRevisionRepository : Repository<SchemeToStandardRevision>
	{
            
        #region Constructors
            
        public SchemeToStandardRevisionRepository(string databaseName)
            : base(databaseName)
        { }

        #endregion

        #region Methods
            
        /// <summary>
        /// Returns every revision. The NullableIdentity passes no filter values to the selection
        /// factory.
        /// </summary>
        public List<SchemeToStandardRevision> GetAllFromSchemeToStandardRevision()
        {
            var selectionFactory = new GetAllFromSchemeToStandardRevisionSelectionFactory();
            
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromSchemeToStandardRevisionFactory(), nullableIdentity, null);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory); // method throws
            }

            // HandleSqlException always throws, so this return is never reached and exists only
            // because the compiler cannot tell that the catch block never falls through.
            return new List<SchemeToStandardRevision>();// should never reach this point - keeps compiler happy
        }
        
        /// <summary>
        /// Looks up one revision by its ID through FindOne.
        /// </summary>
        public SchemeToStandardRevision GetSchemeToStandardRevisionBySchemeToStandardRevisionID(int SchemeToStandardRevisionIDField)
        {
            var selectionFactory = new GetSchemeToStandardRevisionBySchemeToStandardRevisionIDSelectionFactory();
            
            try
            {
                return FindOne(selectionFactory, new GetSchemeToStandardRevisionBySchemeToStandardRevisionIDFactory(), SchemeToStandardRevisionIDField, null);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory); // method throws
            }

            // Never reached, because HandleSqlException always throws. Callers never get this
            // empty entity.
            return new SchemeToStandardRevision();// should never reach this point - keeps compiler happy
        }

        /// <summary>
        /// All filters are nullable. The identity object carries them, together with the paging and
        /// sort arguments, to the search procedure.
        /// </summary>
        public List<SchemeToStandardRevision> GetSchemeToStandardRevisionSearch(int? schemeToStandardRevisionID, int? schemeID, string digestCode, string standardRevisionNo, string status, int? currentPage, int? pageSize, string sortBy)
        {
            var selectionFactory = new GetSchemeToStandardRevisionSearchSelectionFactory();

            try
            {
                var getSchemeToStandardRevisionSearchIdentity = new GetSchemeToStandardRevisionSearchIdentity(schemeToStandardRevisionID, schemeID, digestCode, standardRevisionNo, status, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetSchemeToStandardRevisionSearchFactory(), getSchemeToStandardRevisionSearchIdentity, null);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory); // method throws
            }

            return new List<SchemeToStandardRevision>();// should never reach this point - keeps compiler happy
        }
        

        /// <summary>
        /// The insert factory also acts as the name mapper, so a validation error names the entity
        /// property rather than the procedure parameter.
        /// </summary>
        public void Add(SchemeToStandardRevision schemeToStandardRevision)
        {
            var updateFactory = new SchemeToStandardRevisionInsertFactory();
            try
            {
                Add(updateFactory, schemeToStandardRevision, null);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, updateFactory); // method throws
            }
        }
        
        /// <summary>
        /// Deletes by ID. Errors are handled the same way as reads, so a raised concurrency error
        /// surfaces as ConcurrencyViolationException.
        /// </summary>
        public void Remove(int SchemeToStandardRevisionID)
        {
            var deleteFactory = new SchemeToStandardRevisionDeleteFactory();
			try
			{
                Remove(deleteFactory, SchemeToStandardRevisionID, null);
            }
			catch(SqlException e)
			{
                HandleSqlException(e, deleteFactory); // method throws
			}
        }
        
        /// <summary>
        /// Saves an existing revision through the update procedure. Concurrency errors raised there
        /// come back as ConcurrencyViolationException.
        /// </summary>
        public void Save(SchemeToStandardRevision schemeToStandardRevision)
        {
            var updateFactory = new SchemeToStandardRevisionUpdateFactory();

            try
            {
                Save(updateFactory, schemeToStandardRevision, null);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, updateFactory);
            }
        }

        /// <summary>
        /// Passes the XML string unchanged to the procedure and maps the rows it returns.
        /// </summary>
        public List<SchemeToStandardRevision> ProcessManySchemeToStandardRevisionXML(string itemXML)
        {
            var selectionFactory = new ProcessManySchemeToStandardRevisionXMLSelectionFactory();

            try
            {
                return Find(selectionFactory, new ProcessManySchemeToStandardRevisionXMLFactory(), itemXML, null);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory); // method throws
            }

            return new List<SchemeToStandardRevision>();// should never reach this point - keeps compiler happy
        }
        #region HandleSqlException

        /// <summary>
        /// Always throws. Only user errors raised with number 50000 are told apart by State: 1
        /// means validation and 2 means concurrency. Every other number or state becomes
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // RaiseError
            {
                switch (ex.State)
                {
                    case 0x01: // validation errors
                        // SQL Server custom error messages don't support return values, so the error message content is marshalled into a colon separated format
                        
                        string[] errorMessageElements = ex.Errors[0].Message.Split(':');
                        // First element of array is the name of the database parameter that failed validation

                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMessageElements[0]), errorMessageElements[1], ex);
                        // note, the second element of the array is the message from the database that describes why the parameter failed validation

                    case 0x02: // concurrency violation
                        // Keeps the database message so the caller can show which row conflicted.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex); // NOTE: we've chosen not to expose the type of failure via the exception type
        }

        #endregion
        #endregion
    }

    #endregion
}
