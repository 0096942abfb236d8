/*
 * Exposes asset type reads and writes to callers. Each operation pairs a command-building factory
 * with the base repository's Find, FindOne, Add, Remove or Save. Every public method catches
 * SqlException and passes it, together with the factory it used, to one handler. That handler
 * converts the exception into a repository exception, using the factory to map database parameter
 * names onto entity property names. Factories are created anew on each call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class AssetTypeRepository : Repository<AssetType>
    {
         #region Constructors

        public AssetTypeRepository(string databaseName) : base(databaseName) { }

        #endregion	

	    #region Custom methods
		public List<AssetType> GetAllFromAssetType()
        {
            // The selection factory is declared outside the try block so the catch block can hand
            // it to the error handler as the name mapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromAssetTypeSelectionFactory();
            try
            {
            	// NullableIdentity carries no criteria here; the selection command for this query
            	// takes no parameters.
            	NullableIdentity id = new NullableIdentity();
            	return Find(factory, new GetAllFromAssetTypeFactory(), id);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<AssetType>();
        }
        
		public AssetType GetAssetTypeByAssetTypeID(int AssetTypeIDField)
        {
            ISelectionFactory<int> factory = new GetAssetTypeByAssetTypeIDSelectionFactory();
            try
			{
				// The key is passed straight through as the selection identity, and the by-key row
				// factory builds the entity from the returned row.
				return FindOne(factory, new GetAssetTypeByAssetTypeIDFactory(), AssetTypeIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new AssetType();
        }
        
		public List<AssetType> GetAssetTypeSearch(int? assetTypeID,String assetTypeName,Nullable<int> flags,Nullable<short> divisionID,bool? active,int? currentPage,int? pageSize,String sortBy)
        {
            ISelectionFactory<GetAssetTypeSearchIdentity> factory = new GetAssetTypeSearchSelectionFactory();
            try
            {
            	// All eight criteria are wrapped in one identity object, and each null argument is
            	// forwarded unchanged to the search command.
            	GetAssetTypeSearchIdentity id = new GetAssetTypeSearchIdentity(assetTypeID,assetTypeName,flags,divisionID,active,currentPage,pageSize,sortBy);
            	return Find(factory, new GetAssetTypeSearchFactory(), id);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<AssetType>();
        }
        #endregion

		
		#region Proactive
        
        public void Add(AssetType assetType)
        {
        	var factory = new AssetTypeInsertFactory();
            try
            {
                Add(factory, assetType);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Remove(int AssetTypeID)
        {
            IDeleteFactory<int> factory = new AssetTypeDeleteFactory();
            try
            {
                Remove(factory, AssetTypeID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Save(AssetType assetType)
        {
        	var factory = new AssetTypeUpdateFactory();
            try
            {
                Save(factory, assetType);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
		#endregion
		#region error handling

        /// <summary>
        /// Every path through this method ends in a throw. A SqlException reaching it therefore
        /// always leaves as RepositoryValidationException, ConcurrencyViolationException or
        /// RepositoryFailureException. Only errors whose number equals the user-raised code are
        /// inspected further, and the error's State then picks the kind.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // controlled error codes
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // User validation error
                        string[] errorDetail = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(errorDetail[0]),
                            errorDetail[1],
                            ex);
                        
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency failure.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for any other error number, and for user-raised errors whose State is
            // neither the validation code nor the concurrency code.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
