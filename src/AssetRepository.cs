using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Asset repository
    /// Manages database retrieval, search, insertion, updating and delete operations 
    /// for the Asset business entity
    /// </summary>
    public sealed class AssetRepository : Repository<Asset>
    {
        #region Constructors
        /// <summary>
        /// Constructs Asset repository
        /// </summary>
        /// <param name="databaseName">Name of the database</param>
        public AssetRepository(string databaseName) : base(databaseName) {}
        #endregion

        #region Auto generated code
        #region Find methods

        #region GetAllFromAsset
        /// <summary>
        /// Gets all from database that matches GetAllFromAsset's search criteria
        /// </summary>
        /// <returns>List of matching Asset</returns>
        public List<Asset> GetAllFromAsset()
        {
            // The factory is created outside the try so the catch can hand it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromAssetSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find<NullableIdentity>(selectionFactory, new GetAllFromAssetFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return below is reached only in theory
                // and exists to satisfy the compiler.
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Asset>();
            
        }
        #endregion

        #region GetAssetByAssetID
        /// <summary>
        /// Gets Asset that mathces AssetID
        /// </summary>
        /// <param name="AssetIDField">AssetID</param>
        /// <returns>Asset</returns>
        public Asset GetAssetByAssetID(int AssetIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetAssetByAssetIDSelectionFactory();
            try 
            {
                // The result depends on FindOne in the base repository when no row matches.
                return FindOne<int>(selectionFactory, new GetAssetByAssetIDFactory(), AssetIDField);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);                
            }
            // Unreachable in practice because HandleSqlException always throws; the compiler still
            // requires a return on this path.
            return new Asset();
        }
        #endregion

        #region GetAssetSearch
        /// <summary>
        /// Gets all from database that matches GetAssetSearch's search criteria
        /// </summary>
        /// <param name="assetID">assetID search criteria</param>
        /// <param name="assetName">assetName search criteria</param>
        /// <param name="assetDescription">assetDescription search criteria</param>
        /// <param name="assetTypeID">assetTypeID search criteria</param>
        /// <param name="divisionID">divisionID search criteria</param>
        /// <param name="assetNo">assetNo search criteria</param>
        /// <param name="assetSubTypeID">assetSubTypeID search criteria</param>
        /// <param name="flags">flags search criteria</param>
        /// <param name="statusID">statusID search criteria</param>
        /// <param name="currentPage">currentPage search criteria</param>
        /// <param name="pageSize">pageSize search criteria</param>
        /// <param name="sortBy">sortBy search criteria</param>
        /// <returns>List of matching Asset</returns>
        public List<Asset> GetAssetSearch(int? assetID, string assetName, string assetDescription, int? assetTypeID, short? divisionID, string assetNo, int? assetSubTypeID, int? flags, int? statusID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetAssetSearchIdentity> selectionFactory = new GetAssetSearchSelectionFactory();
            try 
            {
                GetAssetSearchIdentity domainObject = new GetAssetSearchIdentity(assetID, assetName, assetDescription, assetTypeID, divisionID, assetNo, assetSubTypeID, flags, statusID, currentPage, pageSize, sortBy);
                // Each row carries RCount, which GetAssetSearchFactory reads alongside the asset
                // columns, so the caller can size the pages.
                return Find<GetAssetSearchIdentity>(selectionFactory, new GetAssetSearchFactory(), domainObject);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Asset>();
        }
        #endregion
        #endregion

        #region Add
        /// <summary>
        /// Adds new Asset to database
        /// </summary>
        /// <param name="asset">Asset to be added to database</param>
        public void Add(Asset asset)
        {
            AssetInsertFactory insertFactory = new AssetInsertFactory();
            try
            {
                Add(insertFactory, asset);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
        #endregion

        #region Remove
        /// <summary>
        /// Removes Asset from database
        /// </summary>
        /// <param name="AssetID">ID of the Asset to be removed</param>
        public void Remove(int AssetID)
        {
            IDeleteFactory<int> deleteFactory = new AssetDeleteFactory();
            try
            {
                Remove<int>(deleteFactory, AssetID);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// Saves existing Asset 
        /// </summary>
        /// <param name="asset">Asset to be saved</param>
        public void Save(Asset asset)
        {
            AssetUpdateFactory updateFactory = new AssetUpdateFactory();
            try
            {
                Save(updateFactory, asset);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        #endregion

        # region GetManyCategory by Field IDs
        /// <summary>
        /// Gets Asset records by the search fields IDs and field
        /// </summary>
        /// <param name="strXML">string of IDs</param>
        /// <param name="searchField">search field to be set in the criteria in where class</param>
        /// <returns>List of matching Asset</returns>
        public List<Asset> GetManyAssetByFieldIDs(string strXML, string searchField)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
                // The third argument names the stored procedure to run; searchField selects the
                // column the ID list in strXML is matched against.
                GetManyByIDSSearchIdentity domainObject = new GetManyByIDSSearchIdentity(strXML, searchField, "GetManyAssetByFieldIDs", "");
                // Reuses the search reader factory, so the procedure's result set must also
                // include the RCount column or GetOrdinal throws.
                return Find<GetManyByIDSSearchIdentity>(selectionFactory, new GetAssetSearchFactory(), domainObject);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<Asset>();
        }
        # endregion
        #endregion

        #region Exception handling
        /// <summary>
        /// Handles SqlException coming from database. SqlException with Number = 50000 are error raised by our own 
        /// stored procedure logic, hence we further cathegorise handling of those exceptions into User generated 
        /// exceptions - those exceptions caused by invalid user input - and ConcurrencyViolationException exceptions.
        /// Other SqlExceptions are treated as some serious failure in repository and are wrapped up in RepositoryFailureException
        /// </summary>
        /// <param name="ex">SqlException</param>
        /// <param name="mapper">DAL specific mapper</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            //this happens when data integrity error occured - user entered wrong data
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State codes carry the procedure's error kind: 1 is validation, 2 is a
                // concurrency conflict, and any other state falls through to
                // RepositoryFailureException.
                switch (ex.State)
                {
                    //validation error
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // The procedure message is expected as "parameterName:message", for
                            // example "assetNo:Already in use". A message without a colon makes
                            // errorLines[1] throw IndexOutOfRangeException, and a name unknown to
                            // the mapper throws ArgumentException instead of the validation
                            // exception.
                            string[] errorLines = ex.Errors[0].Message.Split(':');
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorLines[0]), errorLines[1], ex);
                        }
                    //concurrency violation error
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
