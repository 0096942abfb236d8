using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A <see cref="Repository"/> implementation devoted to managing the persistence of <see cref="StandardCert"/> domain objects.
    /// </summary>
    /// 
    /// <remarks>
    /// Autogeneration Information:
    ///		This factory was generated using codesmith system version 4.1 on Jun/24/2017 15:35:02PM.
    ///		This class should be modified to contain a one-to-one relationship with the master table used.
    /// </remarks>
    public sealed class StandardCertRepository : Repository<StandardCert>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="Repository"/> class using the
        /// specified data source name as a template to create the <see cref="Microsoft.Practices.EnterpriseLibrary.Data"/>.
        /// </summary>
        /// <param name="databaseName">The data source name to use when creating the underlying repository.</param>
        public StandardCertRepository(string databaseName)
            : base(databaseName)
        {}
        #endregion
    #region Selections
        /// <summary>
        /// Returns a <see cref="IEnumerable" /> collection of all <see cref="StandardCert" />.
        /// </summary>
        /// <returns>A <see cref="IEnumerable" /> collection of <see cref="StandardCert" /> domain objects.</returns>
        public List<StandardCert> GetAllFromStandardCert()
        {
            // The factory is created before the try so the catch can pass it as the name mapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromStandardCertSelectionFactory();

            try
            {
                NullableIdentity identity = new NullableIdentity();
                return Find<NullableIdentity>(factory, new GetAllFromStandardCertFactory(), identity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the empty list after the catch is returned
                // only if that changes.
                HandleSqlException(ex, factory);
            }
            // Not reached today, because every path through HandleSqlException ends in a throw.
            return new List<StandardCert>();
        }
        
        
        /// <summary>
        /// Returns a <see cref="IEnumerable&lt;StandardCert&gt;" /> collection of <see cref="StandardCert" /> by IDS.
        /// </summary>
        /// <param name="strXMLID">This is the XML contains the StandardCertIDField</param>
        /// <param name="strFieldName">This is the column name of the field which you pass the XML in the first parameter.</param>	
        /// <returns>A <see cref="IEnumerable&lt;StandardCert&gt;" /> collection of <see cref=StandardCert" /> domain objects.</returns>
        public List<StandardCert> GetManyStandardCertByIDs(string strXMLID, string strFieldName)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> factory = new GetManyByIDSSelectionFactory();
            try
            {
                // The procedure name is sent as data, so this shared factory can call the
                // procedure named for this entity; the last argument is an empty string.
                GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManyStandardCertByIDs", "");
                // The rows are mapped by the get-all factory, so they must have the same column
                // shape as the get-all result.
                return Find<GetManyByIDSSearchIdentity>(factory, new GetAllFromStandardCertFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<StandardCert>();
        }
        /// <summary>
        /// Returns a <see cref="StandardCert" /> corresponding to the specified StandardCertID.
        /// </summary>
        /// <param name="StandardCertIDField">The StandardCertIDField of the O=<a href="/help/topic/UCS_Entities/StandardCert.htm">StandardCert</a> to retrieve.</param>
        /// <returns>A <see cref="StandardCert" /> domain object.</returns>
        public StandardCert GetStandardCertByStandardCertID(int StandardCertIDField)
        {
            ISelectionFactory<int> factory = new GetStandardCertByStandardCertIDSelectionFactory();

            try
            {
                // FindOne expects a single row; what it returns when there is none is decided by
                // the base repository.
                return FindOne<int>(factory, new GetStandardCertByStandardCertIDFactory(), StandardCertIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            // Not reached, because the handler always throws.
            return new StandardCert();
        }
        /// <summary>
        /// Returns a <see cref="StandardCert" /> corresponding to the specified StandardID,StandardCertNo.
        /// </summary>
        /// <param name="StandardID">The StandardIDField of the O=<a href="/help/topic/UCS_Entities/StandardCert.htm">StandardCert</a> to retrieve.</param>
        /// <param name="StandardCertNo">The StandardCertNoField of the O=<a href="/help/topic/UCS_Entities/StandardCert.htm">StandardCert</a> to retrieve.</param>
        /// <returns>A <see cref="StandardCert" /> domain object.</returns>
        public StandardCert GetStandardCertByStandardIDAndCertNo(int StandardID,string StandardCertNo)
        {
            ISelectionFactory<GetStandardCertByStandardIDAndCertNoIdentity> factory = new GetStandardCertByStandardIDAndCertNoSelectionFactory();

            try
            {
                // The int StandardID is widened to int? here, so this path never sends a null ID.
                GetStandardCertByStandardIDAndCertNoIdentity identity =new GetStandardCertByStandardIDAndCertNoIdentity(StandardID, StandardCertNo);
                return FindOne<GetStandardCertByStandardIDAndCertNoIdentity>(factory, new GetStandardCertByStandardIDAndCertNoFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new StandardCert();
        }		/// <summary>
		/// Returns a <see cref="IEnumerable" /> collection of <see cref="StandardCert" /> which 
		/// fulfilling the specified parameter criteria.
		/// </summary>
		/// <param name="standardCertID">The StandardCertID to use in selecting StandardCert.</param>
		/// <param name="standardID">The StandardID to use in selecting StandardCert.</param>
		/// <param name="standardCertNo">The StandardCertNo to use in selecting StandardCert.</param>
		/// <param name="standardCertDesc">The StandardCertDesc to use in selecting StandardCert.</param>
		/// <param name="sequenceNo">The SequenceNo to use in selecting StandardCert.</param>
		/// <param name="receivedDate">The ReceivedDate to use in selecting StandardCert.</param>
		/// <param name="inServiceDate">The InServiceDate to use in selecting StandardCert.</param>
		/// <param name="disposalDate">The DisposalDate to use in selecting StandardCert.</param>
		/// <param name="linkedStandardCertID">The LinkedStandardCertID to use in selecting StandardCert.</param>
		/// <param name="flags">The Flags to use in selecting StandardCert.</param>
		/// <param name="currentPage">Paging parameter to retrieve minimum value of current page when paging.</param>
		/// <param name="pageSize">Paging parameter to retrieve maximum value of current page when paging.</param>
		/// <param name="sortBy">Used to return result in an ascending or descending order.</param>
		/// <returns>A <see cref="IEnumerable" /> collection of <see cref="StandardCert" /> domain objects.</returns>
		public List<StandardCert> GetStandardCertSearch(int? standardCertID, int? standardID, string standardCertNo, string standardCertDesc, short? sequenceNo, DateTime? receivedDate, DateTime? inServiceDate, DateTime? disposalDate, int? linkedStandardCertID, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetStandardCertSearchIdentity> factory = new GetStandardCertSearchSelectionFactory();
			try
			{
				// Every search argument, including paging and sort, is passed straight through
				// without checks.
				GetStandardCertSearchIdentity 	 getStandardCertSearchIdentity 	 = new GetStandardCertSearchIdentity(standardCertID, standardID, standardCertNo, standardCertDesc, sequenceNo, receivedDate, inServiceDate, disposalDate, linkedStandardCertID, flags, currentPage, pageSize , sortBy);
					
				return Find<GetStandardCertSearchIdentity>(factory, new GetStandardCertSearchFactory(), getStandardCertSearchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
			return new List<StandardCert>();
		}
		#endregion
		
		#region Add
		/// <summary>
		/// Persists the specified <see cref="StandardCert" /> to the database.
		/// </summary>
		/// <param name="standardCert">The StandardCert to persist to the database.</param>
		public void Add(StandardCert standardCert)
		{
			StandardCertInsertFactory factory = new StandardCertInsertFactory();
			try
			{
				// Calls the base Add, which runs the insert and then SetNewID, so the object
				// receives its new ID after a successful call.
				Add(factory, standardCert);
			}
			catch (SqlException ex)
			{
				// Validation errors are mapped through the insert factory's parameter names.
				HandleSqlException(ex, factory);
			}
		}
		#endregion
		
		#region Remove
		/// <summary>
		/// Deletes the specified <see cref="StandardCert" /> to the database.
		/// </summary>
		/// <param name="StandardCertID">The unique identifier of the O=<a href="/help/topic/UCS_Entities/StandardCert.htm">StandardCert</a> we are deleting.</param>
		public void Remove(int StandardCertID)
		{
			IDeleteFactory<int> factory = new StandardCertDeleteFactory();
			try
			{
				// Calls the base Remove with the ID; whether any row was deleted is not reported
				// here.
				Remove(factory, StandardCertID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		#endregion
		
		#region Save
		/// <summary>
		/// Persists changes of the specified <see cref="StandardCert" />.
		/// </summary>
		/// <param name="standardCert">The <see cref="StandardCert" /> we are attempting to persist.</param>
		public void Save(StandardCert standardCert)
		{
			StandardCertUpdateFactory factory = new StandardCertUpdateFactory();
			try
			{
				// Error names are mapped through StandardCertUpdateFactory, so it must list every
				// parameter the update procedure can report.
				Save(factory, standardCert);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		#endregion
		
        #region ProcessManyStandardCertXML
        /// <summary>
        /// Processes many <see cref="StandardCert" /> described by XML and returns the resulting collection.
        /// </summary>
        /// <param name="itemXML">This is the XML which contains the StandardCert items to process.</param>
        /// <returns>A <see cref="IEnumerable&lt;StandardCert&gt;" /> collection of <see cref=StandardCert" /> domain objects.</returns>
        public List<StandardCert> ProcessManyStandardCertXML(string itemXML)
        {
            ISelectionFactory<string> factory = new ProcessManyStandardCertXMLSelectionFactory();
            try
            {
                // One call both processes the XML and returns the affected rows, mapped with
                // ActionRequired.
                return Find<string>(factory, new ProcessManyStandardCertXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<StandardCert>();
        }
        #endregion
	

        #region HandleSqlException

        /// <summary>
        /// Handles any exceptions thrown by the DataAccess layer is Exceptions which the Business Layer can interpret.
        /// </summary>
        /// <param name="ex">The Original Sql Exception thrown by the Data Access Layer.</param>
        /// <param name="mapper">An interface which is used to map Data Access layer exception parameters
        /// to their respective Business Layer Representations.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is what SQL Server gives a RAISERROR with a message string, so
            // only errors raised by the procedures with a message are treated as business errors.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The error state picks the kind: 1 is field validation, 2 is a concurrency
                // conflict; any other state falls through to a general failure.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The message must be in the form "parameter:text", for example
                        // "standardCertNo:Already exists"; without a colon, index 1 goes out of
                        // range.
                        string[] businessException = ex.Errors[0].Message.Split(':');
                        // The parameter name is turned into the business property name, so a name
                        // the mapper lacks throws an ArgumentException here.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(businessException[0]), businessException[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Everything else, including state 1 or 2 with another error number, is wrapped as a
            // repository failure, so this method never returns normally.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
