/*
 * Public entry point for reading and writing berths. Each method creates a fresh factory and
 * passes it to the matching Repository<Berth> base method. On SqlException it hands that same
 * factory, as the name mapper, to HandleSqlException, which rethrows the error as a repository
 * exception. Reads build each Berth from a row through a domain-object factory, while writes go
 * through the insert, update and delete factories.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class BerthRepository : Repository<Berth>
    {

        public List<Berth> GetAllFromBerth( )
        {
            ISelectionFactory<NullableIdentity>
            selectionFactory = new GetAllFromBerthSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // GetAllFromBerthSelectionFactory never reads this NullableIdentity; it is passed
                // only because Find takes one identity argument.
                return Find<NullableIdentity>(selectionFactory,
                 new GetAllFromBerthFactory(),
                 nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // HandleSqlException ends every path with a throw, but the compiler cannot see that,
            // so a return is still needed after the catch.
            return new List<Berth>();
        }

            
        public Berth GetBerthByBerthID( Int32 berthIDField )
        {
            ISelectionFactory<Int32>
            selectionFactory = new GetBerthByBerthIDSelectionFactory();
            try
            {
                return FindOne<Int32>(selectionFactory,
                 new GetBerthByBerthIDFactory(),
                 berthIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new Berth();
        }



		/// <summary>
		/// Each write uses its own factory as mapper, so the names a validation error may cite
		/// differ by operation: the insert mapper has no berthID, and the delete mapper knows only
		/// berthID.
		/// </summary>
		public void Add(Berth berth)
        {
            BerthInsertFactory insertFactory = new BerthInsertFactory();
            try
    {
                Add(insertFactory, berth); 
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(int berthID)
        {
            IDeleteFactory<Int32>
            deleteFactory = new BerthDeleteFactory();
            try
            {
                Remove<Int32>(deleteFactory, berthID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }

        }

        public void Save(Berth berth)
        {
            BerthUpdateFactory updateFactory = new BerthUpdateFactory();
            try
    {
                Save(updateFactory, berth); 
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }


        public List<Berth> GetBerthSearch(Nullable<Boolean> active, Nullable<Int32> loadPortID, String berthName, String berthDescription, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
            ISelectionFactory<GetBerthSearchIdentity>
            selectionFactory = new GetBerthSearchSelectionFactory();
            try
            {
                // All seven filter, paging and sort values are bundled into one identity object,
                // since Find takes a single identity argument.
                GetBerthSearchIdentity getBerthSearchIdentity = 
                     new GetBerthSearchIdentity(active, loadPortID, berthName, berthDescription, currentPage, pageSize, sortBy);
                return Find<GetBerthSearchIdentity>(selectionFactory,
                 new GetBerthSearchFactory(),
                 getBerthSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Berth>();
        }

        #region HandleSqlException

        private void HandleSqlException(SqlException ex,IDbToBusinessEntityNameMapper mapper)
        {
            const int ErrorMessageIndex = 0;
            const int RepositoryValidationExceptionType = 1;
            const int ConcurrencyViolationExceptionType = 2;
            const int PropertyIndex = 0;
            const int DescriptionIndex = 1;

            // Only user-raised errors are sorted by State: 1 becomes a validation error and 2 a
            // concurrency violation. Any other state or error number falls through to
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case RepositoryValidationExceptionType:
                        // The first error's message is read as property:description. For example,
                        // "berthName:Name in use" splits into "berthName", which the mapper turns
                        // into "BerthName", and "Name in use". Only the first two pieces are used,
                        // so any text after a second colon is dropped.
                        String[] messageArray = ex.Errors[ErrorMessageIndex].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(messageArray[PropertyIndex]),
                            messageArray[DescriptionIndex],
                            ex);
                    case ConcurrencyViolationExceptionType:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }

        #endregion HandleSqlException

        public BerthRepository(String databaseName) : base(databaseName){}

    }
}
