/*
 * Public entry point for reading and writing LabelSetting records. Each method pairs a
 * command-building factory with the base Repository's Find, FindOne, Add, Remove or Save. Any
 * SqlException is caught and passed to HandleSqlException together with that factory, which acts
 * as the name mapper. HandleSqlException throws on every path, so a SQL error reaches the caller
 * as a repository exception, never as the empty fallback value.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implementation of LabelSettingRepository
	/// </summary>
	public sealed class LabelSettingRepository : Repository<LabelSetting>
	{
	
		/// <summary>
		/// Public constructor of LabelSettingRepository
		/// </summary>
		/// <param name="databaseName">Name of database from caller</param>
		public LabelSettingRepository(string databaseName)
            : base(databaseName)
		{ 
		}

		/// <summary>
        /// Retrieves a collection of LabelSetting.
		/// </summary>
        public List<LabelSetting> GetAllFromLabelSetting()
        {
  			// The factory is created outside the try block, so it is still in scope in the catch
  			// block for error mapping.
  			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromLabelSettingSelectionFactory();

            try
            {
   				NullableIdentity id = new NullableIdentity();

                // An empty NullableIdentity fits the generic ISelectionFactory signature; it is
                // never used to filter the results.
                return Find<NullableIdentity>(selectionFactory, new GetAllFromLabelSettingFactory(), id );
            }
            catch(SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
            // This line is reached only if the try block does not return. A SqlException never
            // gets here, because HandleSqlException always throws.
            return new List<LabelSetting>();	 
        }

		/// <summary>
        /// Retrieve a instance of LabelSetting.
		/// </summary>
		public LabelSetting GetLabelSettingByLabelSettingID(Int32 labelSettingIDField)
        {
  			ISelectionFactory<Int32> selectionFactory = new GetLabelSettingByLabelSettingIDSelectionFactory();

            try
            {
   				// FindOne receives the raw ID; the by-ID selection factory turns it into the
   				// procedure's parameter.
   				return FindOne<Int32>(selectionFactory, new GetLabelSettingByLabelSettingIDFactory(), labelSettingIDField );
            }
            catch(SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
            // A new LabelSetting is returned only if the try block does not return; SQL errors are
            // rethrown as repository exceptions instead.
            return new LabelSetting();	 
        }

		/// <summary>
		/// Looks up settings by a set of IDs passed in strXMLSearchID, matched against fieldName.
		/// The four optional filters default to null.
		/// </summary>
		public List<LabelSetting> GetManyLabelSettingByCustomIDs(string strXMLSearchID, 
				string fieldName, 
                System.Nullable<Int32> locationID=null,
                System.Nullable<Int32> workTypeID=null,
                System.Nullable<Boolean> isActive=null,
                System.Nullable<Int32> flags=null)
        {
  			ISelectionFactory<GetManyLabelSettingByCustomIDsSearchIdentity> selectionFactory = new GetManyLabelSettingByCustomIDsSelectionFactory();

            try
            {
   				// The first argument passes the procedure name "GetManyLabelSettingByCustomIDs"
   				// into the identity, alongside the caller's values.
   				GetManyLabelSettingByCustomIDsSearchIdentity id = new GetManyLabelSettingByCustomIDsSearchIdentity("GetManyLabelSettingByCustomIDs", 
					strXMLSearchID, 
					fieldName,
                    locationID,
                    workTypeID,
                    isActive,
                    flags);

                // Rows come back in the search row shape, so GetLabelSettingSearchFactory builds
                // them rather than a separate factory.
                return Find<GetManyLabelSettingByCustomIDsSearchIdentity>(selectionFactory, new GetLabelSettingSearchFactory(), id );
            }
            catch(SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<LabelSetting>();	 
        }

		/// <summary>
        /// Retrieves a collection of LabelSetting.
		/// </summary>
		public List<LabelSetting> GetLabelSettingSearch(System.Nullable<Int32> labelSettingID,
                System.Nullable<Int32> locationID,
                System.Nullable<Int32> workTypeID,
                System.Nullable<Int32> labelTypeID,
                System.Nullable<Int32>	reportTemplateID,
                String	labelSettingDescription,
                System.Nullable<Int32> defaulLabelQty,
                System.Nullable<Boolean> active,
                System.Nullable<Int32> flags,
                System.Nullable<DateTime> createdOn,
                String	createdBy,
                System.Nullable<DateTime> lastUpdatedOn,
                String	lastUpdatedBy,
                System.Nullable<Int32> currentPage, 
				System.Nullable<Int32> pageSize,
                String sortBy)
        {
  			ISelectionFactory<GetLabelSettingSearchIdentity> selectionFactory = new GetLabelSettingSearchSelectionFactory();

            try
            {
   				// Arguments are passed in the order of the identity's constructor. Because several
   				// neighbours share a type, for example the Int32 IDs, swapping two of them would
   				// still compile.
   				GetLabelSettingSearchIdentity id = new GetLabelSettingSearchIdentity(
				labelSettingID,
locationID,
workTypeID,
labelTypeID,
reportTemplateID,
labelSettingDescription,
defaulLabelQty,
active,
flags,
createdOn,
createdBy,
lastUpdatedOn,
lastUpdatedBy,
currentPage, 
				pageSize,
                sortBy);

                return Find<GetLabelSettingSearchIdentity>(selectionFactory, new GetLabelSettingSearchFactory(), id );
            }
            catch(SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
            return new List<LabelSetting>();	 
        }

		/// <summary>
        /// Saves new LabelSetting.
        /// </summary>
        public void Add(LabelSetting labelSetting)
        {
            // Add gets its own insert factory, which also maps the names of parameters that fail
            // validation.
            LabelSettingInsertFactory insertFactory = new LabelSettingInsertFactory();

            try
            {
                this.Add(insertFactory, labelSetting);
            }
            catch(SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, insertFactory);
            }
        }

		/// <summary>
        /// Removes a LabelSetting.
		/// </summary>
		public void Remove(Int32 labelSettingID)
        {
  			// The local is named selectionFactory but holds the delete factory, which is also
  			// passed to HandleSqlException for name mapping.
  			IDeleteFactory<Int32> selectionFactory = new LabelSettingDeleteFactory();

            try
            {
                this.Remove<Int32>(selectionFactory, labelSettingID);
            }
            catch(SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

		/// <summary>
        /// Saves updated LabelSetting.
        /// </summary>
        public void Save(LabelSetting labelSetting)
        {
            // The update factory sends every column, including Height and Width, to
            // UpdateLabelSetting.
            LabelSettingUpdateFactory updateFactory = new LabelSettingUpdateFactory();

            try
            {
                this.Save(updateFactory, labelSetting);
            }
            catch(SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, updateFactory);
            }
        }

        /// <summary>
		/// Handles exceptions thrown by the stored procedure
		/// </summary>
		/// <param name="ex">SqlException</param>
		/// <param name="mapper">Mapper</param>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only user-raised errors are sorted by State; every other SQL error number becomes a
			// RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError: //Business rule violation
						// The first error message must have the form "parameter:text". For
						// example, "locationID:Required" becomes the property "LocationID" with
						// the message "Required". Only the first two pieces are used, so any text
						// after a second colon is dropped.
						string[] arr = ex.Errors[0].Message.Split(':');
						// If the mapper does not know the name, its ArgumentException replaces the
						// validation exception.
						throw new RepositoryValidationException(
							mapper.MapDbParameterToBusinessEntityProperty(arr[0]),
							arr[1],
							ex);

					// A concurrency violation keeps the full SQL message and wraps the original
					// exception.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
		                throw new ConcurrencyViolationException(ex.Message, ex);

		            // Any other State of a user-raised error is treated as a general failure.
		            default :
			            throw new RepositoryFailureException(ex);
				}
			}
			else
			{
				// Every path through this method throws, which the callers' fallback returns
				// depend on.
				throw new RepositoryFailureException(ex);
			}
		}
	}
}
