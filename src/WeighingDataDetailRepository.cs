/*
 * Gives callers typed operations on WeighingDataDetail rows: list all, fetch by ID, insert,
 * delete, update, and a filtered, paged search. Each operation pairs a command factory with a
 * row-to-entity factory, or with an insert, delete or update factory, and hands them to the
 * inherited Repository methods. Any SqlException is passed to HandleSqlException together with
 * that factory, which acts as the name mapper. HandleSqlException always throws, so callers see
 * repository exceptions instead of SqlException.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class WeighingDataDetailRepository : Repository<WeighingDataDetail>
	{
		string databaseName;
		public WeighingDataDetailRepository(string databaseName) : base(databaseName)
		{
			this.databaseName = databaseName;
		}

		public List<WeighingDataDetail> GetAllFromWeighingDataDetail()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromWeighingDataDetailSelectionFactory();
			try
			{
				NullableIdentity key = new NullableIdentity();
				return this.Find(selectionFactory, new GetAllFromWeighingDataDetailFactory(), key);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, selectionFactory);
			}
			return new List<WeighingDataDetail>();
		}

		public WeighingDataDetail GetWeighingDataDetailByWeighingDataDetailID(long weighingDataDetailID)
		{
			ISelectionFactory<long> selectionFactory = new GetWeighingDataDetailByWeighingDataDetailIDSelectionFactory();
			try
			{
				return this.FindOne(selectionFactory, new GetWeighingDataDetailByWeighingDataDetailIDFactory(), weighingDataDetailID);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, selectionFactory);
			}
			return new WeighingDataDetail();
		}

		public void Add(WeighingDataDetail weighingDataDetail)
		{
			var insertFactory = new WeighingDataDetailInsertFactory();
			try
			{
				this.Add(insertFactory, weighingDataDetail);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, insertFactory);
			}
		}

		public void Remove(long weighingDataDetailID)
		{
			var deleteFactory = new WeighingDataDetailDeleteFactory();
			try
			{
				this.Remove(deleteFactory, weighingDataDetailID);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, deleteFactory);
			}
		}

		public void Save(WeighingDataDetail weighingDataDetail)
		{
			var updateFactory = new WeighingDataDetailUpdateFactory();
			try
			{
				this.Save(updateFactory, weighingDataDetail);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, updateFactory);
			}
		}

		public List<WeighingDataDetail> GetWeighingDataDetailSearch(long? weighingDataID, long? sampleID, long? resultID, string elementSymbol, string clientSampleNo, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetWeighingDataDetailSearchIdentity> selectionFactory = new GetWeighingDataDetailSearchSelectionFactory();
			try
			{
				// The search key bundles the filters, paging values and sort expression for the
				// search selection factory; null filters are passed on as null.
				GetWeighingDataDetailSearchIdentity key = new GetWeighingDataDetailSearchIdentity(weighingDataID, sampleID, resultID, elementSymbol, clientSampleNo, currentPage, pageSize, sortBy);
				return this.Find(selectionFactory, new GetWeighingDataDetailSearchFactory(), key);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, selectionFactory);
			}
			return new List<WeighingDataDetail>();
		}

		/// <summary>
		/// Only user-raised errors are sorted by their State into a validation or concurrency
		/// exception; everything else becomes RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException exception, IDbToBusinessEntityNameMapper mapper)
		{
			if (exception.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (exception.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error message is expected in the form name:text; for example,
						// "elementSymbol:Required" yields property ElementSymbol and text
						// Required. Split breaks at every colon, so text after a second colon is
						// dropped, and the message needs at least one colon for param[1] to exist.
						string[] param = exception.Errors[0].Message.Split(Convert.ToChar(":"));
						// The mapper throws ArgumentException for a name it does not know, and
						// that exception then replaces the validation exception.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(param[0]), param[1], exception);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(exception.Message, exception);
				}
			}
			// Reached for errors that are not user-raised, and for user-raised errors whose State
			// matches neither case.
			throw new RepositoryFailureException(exception);
		}
	}
}
