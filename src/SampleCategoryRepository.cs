/*
 * Exposes sample category reads, search, insert, delete and update on top of the generic
 * Repository base. Each operation is paired with the factory that builds its command and, for
 * reads, with the factory that turns rows into entities. Every public method creates its command
 * factory before the try block, so the catch can pass the same object to HandleSqlException as the
 * name mapper. HandleSqlException turns a SqlException into one of three repository exceptions and
 * throws on every path.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using Microsoft.Practices.EnterpriseLibrary.Data;
#region Navigation
// Class SampleCategoryRepository  - line 14
// Constructor SampleCategoryRepository(string) - line 18
// Method GetAllFromSampleCategory() - line 23
// Method GetSampleCategoryByLocationID(int) - line 40
// Method GetSampleCategoryBySampleCategoryID(int) - line 57
// Method Add(SampleCategory) - line 74
// Method Remove(int) - line 85
// Method Save(SampleCategory) - line 96
// Method GetSampleCategorySearch(System.Nullable`1<int>, string, string, System.Nullable`1<bool>, System.Nullable`1<int>, System.Nullable`1<int>, string, System.Nullable`1<int>, System.Nullable`1<int>, DbTransaction) - line 107
// Method HandleSqlException(SqlException, IDbToBusinessEntityNameMapper) - line 123
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class SampleCategoryRepository : Repository<SampleCategory>
    {
		private string databaseName;

		public SampleCategoryRepository(string databaseName) 
			:base (databaseName)
		{
			this.databaseName = databaseName;
		}

		public List<SampleCategory> GetAllFromSampleCategory() 
		{
			// The selection factory types convert implicitly to IDbToBusinessEntityNameMapper,
			// which lets the same variable serve as the mapper in the catch.
			ISelectionFactory<NullableIdentity> dbFactory = new GetAllFromSampleCategorySelectionFactory();
			try
			{		
				// The all-rows procedure takes no criteria, so an empty NullableIdentity fills the
				// identity slot.
				NullableIdentity nullableIdentity = new NullableIdentity();
				return Find(dbFactory, new GetAllFromSampleCategoryFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, dbFactory);
				throw;
			}
		}

		public SampleCategory GetSampleCategoryByLocationID(int locationIDField) 
		{
			ISelectionFactory<int> dbFactory = new GetSampleCategoryByLocationIDSelectionFactory(); 
			try
			{		
				return FindOne(dbFactory, new GetSampleCategoryByLocationIDFactory(), locationIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, dbFactory);
				throw;
			}
		}

		public SampleCategory GetSampleCategoryBySampleCategoryID(int sampleCategoryIDField) 
		{
			ISelectionFactory<int> dbFactory = new GetSampleCategoryBySampleCategoryIDSelectionFactory();
			try
			{		
				return FindOne(dbFactory, new GetSampleCategoryBySampleCategoryIDFactory(), sampleCategoryIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, dbFactory);
				throw;
			}
		}

		public void Add(SampleCategory sampleCategory) 
		{
			SampleCategoryInsertFactory dbFactory = new SampleCategoryInsertFactory();
			try
			{		
				Add(dbFactory, sampleCategory);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, dbFactory);
				throw;
			}
		}

		public void Remove(int sampleCategoryID) 
		{
			IDeleteFactory<int> dbFactory = new SampleCategoryDeleteFactory();
			try
			{		
				Remove(dbFactory, sampleCategoryID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, dbFactory);
				throw;
			}
		}

		public void Save(SampleCategory sampleCategory) 
		{
			SampleCategoryUpdateFactory dbFactory = new SampleCategoryUpdateFactory();
			try
			{		
				Save(dbFactory, sampleCategory);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, dbFactory);
				throw;
			}
		}

		/// <summary>
		/// dbTransaction defaults to null and is forwarded to Find unchanged, so a caller can
		/// supply a transaction for the search.
		/// </summary>
		public List<SampleCategory> GetSampleCategorySearch(int? locationID,string sampleCategoryName,string sampleCategoryDescription,bool? active,int? currentPage,int? pageSize,string sortBy
            , int? sampleCategoryFlags, int? sampleCategoryFlagsOperator, DbTransaction dbTransaction = null) 
		{
			ISelectionFactory<GetSampleCategorySearchIdentity> dbFactory = new GetSampleCategorySearchSelectionFactory();
			try
			{		
				GetSampleCategorySearchIdentity identity = new GetSampleCategorySearchIdentity(locationID,sampleCategoryName,sampleCategoryDescription,active,currentPage,pageSize,sortBy,sampleCategoryFlags,sampleCategoryFlagsOperator);
				return Find(dbFactory, new GetSampleCategorySearchFactory(), identity, dbTransaction);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, dbFactory);
				throw;
			}
		}

		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only user-raised errors are examined further. Any other error number, and any
			// user-raised error whose State matches neither case, falls through to
			// RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error's message is expected in the form name:text. For
						// example, from an insert, sampleCategoryName:must not be empty splits
						// into sampleCategoryName and must not be empty. The insert factory maps
						// the first part to SampleCategoryName, which becomes the exception's
						// member name, with the second part as its message. Only the text between
						// the first and second colon is kept, and if the mapper rejects the name,
						// its ArgumentException propagates instead.
						string[] array = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(array[0]), array[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			throw new RepositoryFailureException(ex);
		}
	}

}
