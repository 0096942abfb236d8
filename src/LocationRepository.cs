/*
 * Exposes reads and writes of Location records. Each public method picks a command factory and a
 * row factory, hands them to the generic Repository base class, and routes any SqlException to
 * HandleSqlException. That handler always throws, turning user-raised SQL errors into validation
 * or concurrency exceptions and everything else into RepositoryFailureException. In that handler
 * the factory doubles as the mapper from procedure parameter names to names reported to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class LocationRepository: Repository<BraveNor.LIMS.DAL.BusinessEntities.Location>
    {
        /// <summary>
        /// Kept as well as passed to the base constructor. Nothing in this class reads it.
        /// </summary>
        private string databaseName;

        public LocationRepository(string databaseName): base(databaseName)
        {
            this.databaseName = databaseName;
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.Location> GetAllFromLocation()
        {
            // GetAllFromLocation takes no arguments, so an empty NullableIdentity stands in as the
            // selection key.
            ISelectionFactory<NullableIdentity> factory = 
                new GetAllFromLocationSelectionFactory();
            
            try
            {
                NullableIdentity identity = new NullableIdentity();
                
                return Find(factory, new GetAllFromLocationFactory(), identity);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            // HandleSqlException always throws, but the compiler cannot tell, so each method still
            // needs a return after its catch.
            return new List<Location>();
        }

        public BraveNor.LIMS.DAL.BusinessEntities.Location GetLocationByAddressID(int addressIDField)
        {
            // Only SqlException is caught here. Any other exception from FindOne propagates
            // unchanged.
            ISelectionFactory<int> factory = new GetLocationByAddressIDSelectionFactory();
            try
            {
                return FindOne(factory, new GetLocationByAddressIDFactory(), addressIDField);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);        
            }

            // This line needs a return value to compile. It is only reached if HandleSqlException
            // returns, which it does not.
            return new Location();
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.Location> GetLocationsByLocationIDs(string locationIDs)
		{
			BraveNor.LIMS.DAL.DataAccess.GetLocationsByLocationIDsSelectionFactory factory = new BraveNor.LIMS.DAL.DataAccess.GetLocationsByLocationIDsSelectionFactory();
			try
			{
				// The ID list is passed as a single string inside its identity object. Its format
				// is handled by the selection factory and the procedure.
				BraveNor.LIMS.DAL.DataAccess.GetLocationsByLocationIDsIdentity identity = new BraveNor.LIMS.DAL.DataAccess.GetLocationsByLocationIDsIdentity(locationIDs);
				return this.Find(factory, new BraveNor.LIMS.DAL.DataAccess.GetLocationsByLocationIDsFactory(), identity);
			}
			catch(SqlException sqlEx)
			{
				HandleSqlException(sqlEx, factory); 
			}

			return new List<BraveNor.LIMS.DAL.BusinessEntities.Location>();
		}

        public BraveNor.LIMS.DAL.BusinessEntities.Location GetLocationByLocationID(int locationIDField)
        {
            ISelectionFactory<int> factory = new GetLocationByLocationIDSelectionFactory();
            try
            {
                return FindOne(factory, new GetLocationByLocationIDFactory(), locationIDField);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);        
            }

            return new Location();
        }

		public List<BraveNor.LIMS.DAL.BusinessEntities.Location> GetLocationSearch(
			System.Nullable<bool> active,
			System.Nullable<int> locationID,
			System.Nullable<int> addressID,
			System.Nullable<int> locationFlags,
			System.Nullable<int> locationFlagsOperator,
			string locationName,
			string description,
			System.Nullable<short> divisionID,
			System.Nullable<int> currentPage,
			System.Nullable<int> pageSize,
			string sortBy)
		{
			ISelectionFactory<BraveNor.LIMS.DAL.DataAccess.GetLocationSearchIdentity> factory = 
				new BraveNor.LIMS.DAL.DataAccess.GetLocationSearchSelectionFactory();

			try
			{
				BraveNor.LIMS.DAL.DataAccess.GetLocationSearchIdentity identity = new BraveNor.LIMS.DAL.DataAccess.GetLocationSearchIdentity(
					active,
					locationID,
					addressID,
					locationFlags,
					locationFlagsOperator,
					locationName,
					description,
					divisionID,
					currentPage,
					pageSize,
					sortBy);

				// Search results are built with GetAllFromLocationFactory. GetLocationSearch must
				// therefore return the columns that factory reads.
				return Find(factory, new GetAllFromLocationFactory(), identity);					
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, factory);        
			}

			return new List<Location>();
		}

        public void Add(BraveNor.LIMS.DAL.BusinessEntities.Location location)
        {
            LocationInsertFactory factory = new LocationInsertFactory();
            try
            {   
                // Calls the base-class Add with the insert factory. That factory is also what
                // HandleSqlException uses to map parameter names in validation errors.
                Add(factory, location);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);        
            }
        }

        public void Remove(int locationID)
        {
            IDeleteFactory<int> factory = new LocationDeleteFactory();
            
            try
            {
                Remove(factory, locationID);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);        
            }
        }

        public void Save(BraveNor.LIMS.DAL.BusinessEntities.Location location)
        {
            // The update factory serves both as the command builder and as the name mapper for
            // errors raised by the update.
            LocationUpdateFactory factory = new LocationUpdateFactory();
            
            try
            {
                Save(factory, location);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, factory);        
            }
        }

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised by the procedures themselves are split by State. Every other SQL
            // error, and a user-raised error with an unlisted State, falls through to
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is split on colons. For "locationName:must not
                        // be empty", msg[0] is "locationName", which the insert mapper turns into
                        // "LocationName", and msg[1] is "must not be empty". Text after a second
                        // colon is not included.
                        string[] msg = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(msg[0]), msg[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // A concurrency violation keeps the SQL message and the original exception
                        // as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // The original SqlException is wrapped, so callers catch repository exceptions rather
            // than SqlException.
            throw new RepositoryFailureException(ex);
        }
    }
}
