using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// <para>The repository provides a simple means of adding, saving and removing domain 
    /// objects.</para>
    /// This class provides group of methods to handle data access for BusinessEntity DistributionList.
    /// </summary>
    /// <remarks>
    /// Repository class is responsible for representing the data access layer.
    /// It follows the Repository pattern, described by Martin Fowler in his book
    /// <a href="http://www.amazon.com/Enterprise-Application-Architecture-Martin-Fowler/dp/0321127420/ref=sr_1_1?ie=UTF8&qid=1319660099&sr=8-1"> Patterns of Enterprise Application Architecture</a>
    /// </remarks>
    public sealed class DistributionListRepository : Repository<DistributionList>
    {
        /// <summary>
        /// Initialises a new instance of the class passing the databasename to the base.
        /// </summary>
        /// <param name="databaseName">Name of the database to use for the instance.</param>
        public DistributionListRepository(string databaseName)
            : base(databaseName)
        {
        }

        #region GetAllFromDistributionList(2.0.5 to 3.0.0)

        /// <summary>
        /// This method will return all DistributionList in the system. 
        /// </summary>
        /// <returns>List of DistributionLists</returns>
        public List<DistributionList> GetAllFromDistributionList()
        {
            // The factory is created outside the try so that the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromDistributionListSelectionFactory();

            try
            {
                var criteria = new NullableIdentity();
                // NullableIdentity carries no criteria; the select factory ignores it and builds a
                // command with no parameters.
                return Find(selectionFactory, new GetAllFromDistributionListFactory(), criteria);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return below is never reached from the
                // catch; it is there only to satisfy the compiler.
                HandleSqlException(ex, selectionFactory);
            }

            return new List<DistributionList>();
        }
        #endregion

        #region GetDistributionListByDistributionListID

        /// <summary>
        /// This method will return single DistributionList. 
        /// </summary>
        /// <param name="DistributionListIDField">The identity of the object to find.</param>
        /// <returns>The constructed <see cref="DistributionList"/> using the criteria object
        /// and finding factory provided.</returns>
        public DistributionList GetDistributionListByDistributionListID(int DistributionListIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetDistributionListByDistributionListIDSelectionFactory();

            try
            {
                // The id is passed as the criteria directly, and the select factory sends it as
                // the single procedure parameter.
                return FindOne(selectionFactory, new GetDistributionListByDistributionListIDFactory(), DistributionListIDField);
            }
            catch (SqlException ex)
            {
                // Always throws; the new DistributionList returned below is only reachable as far
                // as the compiler is concerned.
                HandleSqlException(ex, selectionFactory);
            }

            return new DistributionList();
        }
        #endregion

        #region GetDistributionListSearch(2.0.5 to 3.0.0)

        /// <summary>
        /// This method will return all DistributionList by given search criteria.
        /// </summary>
        /// <param name="distributionListID">The distributionListID value to search for.</param>
        /// <param name="emailDistributionGroupName">The emailDistributionGroupName value to search for.</param>
        /// <param name="divisionID">The divisionID value to search for.</param>
        /// <param name="locationID">The locationID value to search for.</param>
        /// <param name="active">The active value to search for.</param>
        /// <param name="flags">The flags value to search for.</param>
        /// <param name="currentPage">Current Page No</param>
        /// <param name="pageSize">Page Size</param>
        /// <param name="sortBy">Sort By column </param>
        /// <returns>List <see cref="DistributionList" />  that found with given search criteria.</returns>
        public List<DistributionList> GetDistributionListSearch(Nullable<int> distributionListID, string emailDistributionGroupName, Nullable<short> divisionID, Nullable<int> locationID, Nullable<bool> active, Nullable<int> flags, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            ISelectionFactory<GetDistributionListSearchIdentity> selectionFactory = new GetDistributionListSearchSelectionFactory();

            try
            {
                // Every argument may be null; the select factory passes each one through
                // unchanged, so null filters and paging values reach the procedure as missing
                // values.
                var criteria = new GetDistributionListSearchIdentity(distributionListID, emailDistributionGroupName, divisionID, locationID, active, flags,currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetDistributionListSearchFactory(), criteria);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<DistributionList>();
        }
        #endregion

        #region Add(3.0.0)

        /// <summary>
        /// This method will insert a given DistributionList in the system.
        /// </summary>
        /// <param name="distributionList">The object to persist.</param>
        public void Add(DistributionList distributionList)
        {
            DistributionListInsertFactory factory = new DistributionListInsertFactory();
            try
            {
                // Add on the base repository is expected to use the factory both to build the
                // command and to write the new id back through SetNewID.
                Add(factory, distributionList);
            }
            catch (SqlException ex)
            {
                // The insert factory also acts as the mapper, so validation messages name the
                // entity property that failed.
                HandleSqlException(ex, factory);
            }
        }
        #endregion

        #region Remove(3.0.0)

        /// <summary>
        /// This method will delete a given DistributionListID in the system.
        /// </summary>
        /// <param name="DistributionListID">The distributionListID value of DistributionList to remove.</param>
        public void Remove(int DistributionListID)
        {
            IDeleteFactory<int> deleteFactory = new DistributionListDeleteFactory();
            try
            {
                // DistributionListDeleteFactory acts as both the delete factory and the error
                // mapper here.
                Remove(deleteFactory, DistributionListID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        #endregion

        #region Save(3.0.0)

        /// <summary>
        /// This method will update a given DistributionList in the system.
        /// </summary>
        /// <param name="distributionList">The object to persist.</param>
        public void Save(DistributionList distributionList)
        {
            DistributionListUpdateFactory factory = new DistributionListUpdateFactory();
            try
            {
                // Save uses the update factory, which sends distributionListID as the key of the
                // row to change.
                Save(factory, distributionList);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        #endregion

        #region ProcessManyDistributionListXML (3.0.0)
        /// <summary>
        /// Processes the many distributionList XML.
        /// </summary>
        /// <param name="itemXML">The item XML.</param>
        /// <returns></returns>
        public List<DistributionList> ProcessManyDistributionListXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyDistributionListXMLSelectionFactory();

            try
            {
                // The raw XML string is the whole criteria; each returned row carries an
                // ActionRequired column that the row factory maps onto the entity.
                return Find(selectionFactory, new ProcessManyDistributionListXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<DistributionList>();
        }
        #endregion

        #region HandleSqlException (3.0.0)
        /// <summary>
        /// Handles an SqlException that has been throw in a stored procedure.
        /// </summary>
        /// <param name="ex">The SqlException.</param>
        /// <param name="mapper">The database to business entity name mapper.</param>
        private static void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the error number SQL Server gives to RAISERROR calls that pass a message
            // string rather than a message id; State then picks the kind of failure.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Validation exceptions
                        string[] parts = ex.Errors[0].Message.Split(':');
                        // The message must have the form "parameterName:text". parts[1] throws
                        // IndexOutOfRangeException when there is no colon, and any text after a
                        // second colon is dropped.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
                    // State 2 maps to a concurrency violation and keeps the server message
                    // unchanged.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency violation exception
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Every other error number, or a state that is neither 1 nor 2, is wrapped as a
            // general failure.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
