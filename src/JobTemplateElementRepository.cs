/*
 * Exposes the read and write operations for JobTemplateElement records, and each one follows the
 * same pattern. It creates the matching selection, insert, update or delete factory, hands it to
 * the base Repository operation, and catches only SqlException. The same factory serves as the
 * name mapper for HandleSqlException, which turns a SQL Server error into a validation,
 * concurrency or general repository exception. Exceptions of any other type pass through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region JobTemplateElementRepository class

    /// <summary>
    /// Defines the <see cref="JobTemplateElementRepository" /> type.
    /// </summary>
    public sealed class JobTemplateElementRepository : Repository<JobTemplateElement>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="JobTemplateElementRepository"/> type.
        /// </summary>
        /// <param name="databaseName">Database name.</param>
        public JobTemplateElementRepository( string databaseName ) : base( databaseName )
        {
        }

        #endregion

        #region Methods
		#region GetAllFromJobTemplateElement method

		public List<JobTemplateElement> GetAllFromJobTemplateElement( )
		{
            // The factory is created outside the try block so that the catch block can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobTemplateElementSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				return Find(
					selectionFactory,
					new GetAllFromJobTemplateElementFactory( ),
					nullableIdentity);
			}
			catch ( SqlException ex )
			{
				HandleSqlException( ex, selectionFactory );
			}
			return new List<JobTemplateElement>();
		}

		#endregion

		#region GetJobTemplateElementByJobTemplateElementID method

        public JobTemplateElement GetJobTemplateElementByJobTemplateElementID(int jobTemplateElementID)
		{
            // The same factory instance builds the query and, on a SQL error, maps the failing
            // parameter name.
            ISelectionFactory<int> selectionFactory = new GetJobTemplateElementByJobTemplateElementIDSelectionFactory();
			try
			{
				return FindOne(
					selectionFactory,
					new GetJobTemplateElementByJobTemplateElementIDFactory(),
					jobTemplateElementID);
			}
			catch ( SqlException ex )
			{
				HandleSqlException( ex, selectionFactory );
			}
			return new JobTemplateElement();
		}

		#endregion

        #region GetJobTemplateElementSearch method

        public List<JobTemplateElement> GetJobTemplateElementSearch( int? jobTemplateElementID, int? jobTemplateID, int? locationID, int? unitID, string digestCode, string analysisCode, string elementSymbol, string elementName, int? currentPage, int? pageSize, string sortBy )
        {
            ISelectionFactory<GetJobTemplateElementSearchIdentity> selectionFactory = new GetJobTemplateElementSearchSelectionFactory();
            try
            {
                // All eleven arguments are copied into the identity in this order, and a null
                // argument is passed on as null.
                GetJobTemplateElementSearchIdentity nullableIdentity = new GetJobTemplateElementSearchIdentity(jobTemplateElementID, jobTemplateID, locationID, unitID, digestCode, analysisCode, elementSymbol, elementName, currentPage, pageSize, sortBy);
                return Find(
                    selectionFactory,
                    new GetJobTemplateElementSearchFactory(),
                    nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<JobTemplateElement>();
        }
    
        #endregion
	
		#region Add method

		public void Add( JobTemplateElement jobTemplateElement )
		{
			var insertFactory = new JobTemplateElementInsertFactory();
			try
			{
				// With two arguments, this call resolves to the base Repository Add that takes an
				// insert factory, not to this method.
				Add(
					insertFactory,
					jobTemplateElement);
			}
			catch ( SqlException ex )
			{
				HandleSqlException( ex, insertFactory );
			}
		}

		#endregion

		#region Remove method
        public void Remove(int jobTemplateElementID)
        {
            var deleteFactory = new JobTemplateElementDeleteFactory();
            try
            {
                // Deletion is by ID only; the delete factory builds its command from the integer
                // alone.
                Remove(
                    deleteFactory,
                    jobTemplateElementID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        #endregion

        #region Save

        public void Save( JobTemplateElement jobTemplateElement )
        {
			var updateFactory = new JobTemplateElementUpdateFactory();
			try
			{
				// As with Add, the two-argument call goes to the base Save that takes an update
				// factory, so this is not recursion.
				Save(
					updateFactory,
					jobTemplateElement);
			}
			catch ( SqlException ex )
			{
				HandleSqlException( ex, updateFactory );
			}        
		}

		#endregion
		
		#region HandleSqlException method
        /// <summary>
        /// Every path through this method ends in a throw, so a caught SqlException never lets a
        /// repository method return normally.
        /// </summary>
        private void HandleSqlException( SqlException ex, IDbToBusinessEntityNameMapper mapper )
        {
            // Only errors raised with the user-raised error number are classified further, and
            // then only by their State; every other SQL error becomes a
            // RepositoryFailureException.
            if ( ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError )
            {
                switch ( ex.State )
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message must read "parameter:text". For example,
                        // "elementSymbol:is required" becomes property ElementSymbol with the
                        // message "is required" through the update factory's mapper. Text after a
                        // second colon is dropped. If the mapper does not know tokens[0], its
                        // ArgumentException is thrown instead of a validation exception.
                        string[] tokens = ex.Errors[0].Message.Split( ':' );
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty( tokens[0] ),
                            tokens[1],
                            ex );

                    // A concurrency violation keeps the server's message and wraps the original
                    // exception.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException( ex.Message, ex );
                }
            }
            // Reached for any other error number or State, including user-raised errors with an
            // unrecognised State.
            throw new RepositoryFailureException( ex );
        }
        #endregion
        #endregion
    }
	#endregion
}
