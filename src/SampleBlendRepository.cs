using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A repository for selecting and persisting SampleBlend instances.
    /// </summary>
    public sealed class SampleBlendRepository : Repository<SampleBlend>
    {
        #region constructors

        /// <summary>
        /// Constructs a <see cref="SampleBlendRepository"/> object using the supplied database name.
        /// </summary>
        /// <param name="databaseName">The database name to be used in selecting and persisting instancees.</param>
        public SampleBlendRepository(string databaseName)
            : base(databaseName)
        {
        }

        #endregion
        /// <summary>
        /// This function returns a list of SampleBlend objects
        /// </summary>
        /// <returns>List of SampleBlend objects</returns>
        public new List<SampleBlend> GetAllFromSampleBlend()
        {
            var itemSelectionFactory = new GetAllFromSampleBlendSelectionFactory();

            var nullableIdentity = new NullableIdentity();

            try
            {
                return Find(itemSelectionFactory, new GetAllFromSampleBlendFactory(), nullableIdentity, null);
            }
            catch (SqlException exception)
            {
                // Only SqlException is translated here; any other exception from Find propagates
                // unchanged.
                HandleSqlException(exception, itemSelectionFactory);
            }

            // HandleSqlException throws on every path, so this line is never reached. It exists
            // only to satisfy the compiler's rule that every path returns a value.
            return new List<SampleBlend>();
        }
        /// <summary>
        /// This function returns a SampleBlend object based on the specified SampleBlendID
        /// </summary>
        /// <param name="SampleBlendIDField">- SampleBlendIDField</param>
        /// <returns>Returns SampleBlend object</returns>
        public SampleBlend GetSampleBlendBySampleBlendID(long SampleBlendIDField)
		{
			var itemSelectionFactory = new GetSampleBlendBySampleBlendIDSelectionFactory();

			try
			{
				return FindOne(itemSelectionFactory, new GetSampleBlendBySampleBlendIDFactory(), SampleBlendIDField, null);
			}
			catch(SqlException exception)
			{
				HandleSqlException(exception, itemSelectionFactory);
			}

			// This line is never reached, for the same reason as in GetAllFromSampleBlend.
			return new SampleBlend();                  
		}
        /// <summary>
        /// This function takes parameters to search for SampleBlend objects in the database and returns a list of objects that match the search criteria.
        /// </summary>
        /// <param name="sampleID">- Filter value. Optional</param>
        /// <param name="component">- Filter value. Optional</param>
        /// <param name="quantity">- Filter value. Optional</param>
        /// <param name="unitID">- Filter value. Optional</param>
        /// <param name="dateSampled">- Filter value. Optional</param>
        /// <param name="extraInfo">- Filter value. Optional</param>
        /// <param name="flags">- Filter value. Optional</param>
        /// <param name="createdOn">- Filter value. Optional</param>
        /// <param name="createdBy">- Filter value. Optional</param>
        /// <param name="lastUpdatedOn">- Filter value. Optional</param>
        /// <param name="lastUpdatedBy">- Filter value. Optional</param>
        /// <param name="currentPage">- Which page to display</param>
        /// <param name="pageSize">- How many records to display on each page</param>
        /// <param name="sortBy">- Which field(s) to sort the resultset on</param>
        /// <returns>List of SampleBlend objects.</returns>
        public List<SampleBlend> GetSampleBlendSearch(long? sampleID, string component, string quantity, int? unitID, DateTime? dateSampled, string extraInfo, int? flags, DateTime? createdOn, string createdBy, DateTime? lastUpdatedOn, string lastUpdatedBy, int? currentPage, int? pageSize, string sortBy)
        {
            var itemSelectionFactory = new GetSampleBlendSearchSelectionFactory();

            try
            {
                // build object to pass query args to selection factory
                var input = new GetSampleBlendSearchIdentity(sampleID, component, quantity, unitID, dateSampled, extraInfo, flags, createdOn, createdBy, lastUpdatedOn, lastUpdatedBy, currentPage, pageSize, sortBy);

                // Every filter is nullable and is passed through as given. The paging and sorting
                // values travel in the same identity object.
                return Find(itemSelectionFactory, new GetSampleBlendSearchFactory(), input, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, itemSelectionFactory);
            }

            return new List<SampleBlend>();
        }

        /// <summary>
        /// This function inserts a SampleBlend record using this repository
        /// </summary>
        /// <param name="sampleBlend">- SampleBlend object to store</param>
        public void Add(SampleBlend sampleBlend)
        {
            SampleBlendInsertFactory insertFactory = new SampleBlendInsertFactory();

            try
            {
                Add(insertFactory, sampleBlend, null);
            }
            catch (SqlException exception)
            {
                // The insert factory is passed as the mapper. A validation error that names a
                // camel-case parameter is then reported under the SampleBlend property name.
                HandleSqlException(exception, insertFactory);
            }
        }

        /// <summary>
        /// This function deletes a SampleBlend by its SampleBlendID
        /// </summary>
        /// <param name="SampleBlendID">- SampleBlendID</param>
        public void Remove(long SampleBlendID)
		{
     		SampleBlendDeleteFactory deleteFactory = new SampleBlendDeleteFactory();

			try
			{
				Remove(deleteFactory, SampleBlendID, null);
			}
			catch(SqlException exception)
			{
				// The delete factory's mapper knows only SampleBlendID. A validation error naming
				// any other parameter therefore ends as an ArgumentException.
				HandleSqlException(exception, deleteFactory);
			}
		}

        /// <summary>
        /// Saves a SampleBlend using this repository
        /// </summary>
        /// <param name="sampleBlend">- SampleBlend object to save</param>
        public void Save(SampleBlend sampleBlend)
		{
			SampleBlendUpdateFactory updateFactory = new SampleBlendUpdateFactory();

			try	
			{
				Save(updateFactory, sampleBlend, null);
			}
			catch(SqlException exception)
			{
				HandleSqlException(exception, updateFactory);
			}
		}

        /// <summary>
        /// This function returns a list of SampleBlend objects from an XML document containing XML filters
        /// </summary>
        /// <param name="itemXML">- XML filter document</param>
        /// <returns>List of SampleBlend objects from the XML document</returns>
        public List<SampleBlend> ProcessManySampleBlendXML(string itemXML)
        {
            var itemSelectionFactory = new ProcessManySampleBlendXMLSelectionFactory();

            try
            {
                // The XML string is passed through untouched, and the rows come back in the shape
                // ProcessManySampleBlendXMLFactory maps.
                return Find(itemSelectionFactory, new ProcessManySampleBlendXMLFactory(), itemXML, null);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, itemSelectionFactory);
            }

            return new List<SampleBlend>();
        }
        #region private methods
        /// <summary>
        /// A common function for dealing with SqlExceptions. 
        /// This function is responsible for raising the appropriate exception type
        /// used by the business logic tier.
        /// </summary>
        /// <param name="exception">The exception to handle.</param>
        void HandleSqlException(SqlException exception, IDbToBusinessEntityNameMapper mapper)
        {
            #region validation error
            // A validation error has been raised from the database layer.
            if (exception.Number == SQLServer.ErrorCodes.SqlUserRaisedError && exception.State == SQLServer.ErrorCodes.ValidationError)
            {
                // Extract the parameter name

                string[] substrings = exception.Errors[0].Message.Split(':');

                // SQL Server gives error number 50000 to RAISERROR messages supplied as text, and
                // state 1 marks a validation error here. Only the first error's message is used,
                // and it is split at colons: "quantity:Required" gives property Quantity and
                // message Required.
                throw new RepositoryValidationException(
                    mapper.MapDbParameterToBusinessEntityProperty(substrings[0]), substrings[1], exception);
            }
            #endregion
            #region concurrency violation
            // A concurrency error has been raised from the database layer.
            if (exception.Number == SQLServer.ErrorCodes.SqlUserRaisedError && exception.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
            {
                // State 2 of the same error number marks a concurrency conflict. The database
                // message is passed on unchanged.
                throw new ConcurrencyViolationException (exception.Message, exception);
            }
            #endregion
            // Some other database error has occured. We don't handle it here.
            else
            {
                // Every other SqlException is wrapped as a repository failure, including number
                // 50000 with a state other than 1 or 2.
                throw new RepositoryFailureException(exception);
            }
        }
        #endregion
    }
}
