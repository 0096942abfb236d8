/*
 * Provides equation set reads, inserts, deletes, updates and searches on top of the generic
 * Repository base. Each public method creates the factory for its operation and hands it to the
 * matching base call. On a SqlException it passes the exception, together with that same factory,
 * to HandleSqlException, which uses the factory as a name mapper and always throws. The fallback
 * returns after the catch blocks are therefore never reached at run time; they exist so that every
 * code path returns a value.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class EquationSetRepository : Repository<EquationSet>
	{
		#region Data from members

		private string databaseName;

		#endregion

		#region Constructors

		public EquationSetRepository(string databaseName) : base(databaseName)
		{
			this.databaseName = databaseName;
		}

		#endregion

		#region Public methods

		public List<EquationSet> GetAllFromEquationSet()
		{
			// This is created outside the try so the catch block can reuse the same instance as
			// the mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromEquationSetSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				// A blank NullableIdentity is enough, because
				// GetAllFromEquationSetSelectionFactory ignores its identity argument.
				return this.Find<NullableIdentity>(selectionFactory, new GetAllFromEquationSetFactory(), nullableIdentity, null);
			}
			catch (SqlException e)
			{
				this.HandleSqlException(e, selectionFactory);
			}
			return new List<EquationSet>();
		}


		public EquationSet GetEquationSetByEquationSetID(int equationSetID)
		{
			ISelectionFactory<int> selectionFactory = new GetEquationSetByEquationSetIDSelectionFactory();
			try
			{
				return FindOne(selectionFactory, new GetEquationSetByEquationSetIDFactory(), equationSetID, null);
			}
			catch (SqlException e)
			{
				this.HandleSqlException(e, selectionFactory);
			}
			return new EquationSet();
		}


		public void Add(EquationSet equationSet)
		{
			var insertFactory = new EquationSetInsertFactory();
			try
			{
				Add(insertFactory, equationSet, null);
			}
			catch (SqlException e)
			{
				this.HandleSqlException(e, insertFactory);
			}
		}

		public void Remove(int equationSetID)
		{
			IDeleteFactory<int> deleteFactory = new EquationSetDeleteFactory();
			try
			{
				Remove<int>(deleteFactory, equationSetID, null);
			}
			catch (SqlException e)
			{
				this.HandleSqlException(e, deleteFactory);
			}
		}

		public void Save(EquationSet equationSet)
		{
			EquationSetUpdateFactory updateFactory = new EquationSetUpdateFactory();
			try
			{
				Save(updateFactory, equationSet, null);
			}
			catch (SqlException e)
			{
				this.HandleSqlException(e, updateFactory);
			}
		}
		#endregion


		/// <summary>
		/// Converts a SqlException into a repository exception. Only user-raised errors are
		/// examined further, where State selects validation or concurrency handling. Any other
		/// error number, or any unrecognized state, falls through to RepositoryFailureException
		/// wrapping the original.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error message is expected in the form name:text. Example:
						// equationSetName:Name is required gives errors[0] equationSetName, mapped
						// to EquationSetName, and errors[1] Name is required. A message with no
						// colon makes errors[1] throw IndexOutOfRangeException, and any text after
						// a second colon is dropped. A name the mapper does not list makes it
						// throw ArgumentException.
						string[] errors = ex.Errors[0].Message.Split(':');

						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]), errors[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			throw new RepositoryFailureException(ex);
		}

		/// <summary>

        /// EquationSetRepository.GetEquationSetSearch

        /// </summary>

        /// <returns>List{EquationSet}</returns>

        public List<EquationSet> GetEquationSetSearch(bool? active, int? locationID, int? equationSetID, int? instrumentID, string equationSetName, string equationDescription, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetEquationSetSearchIdentity> selectionFactory = new GetEquationSetSearchSelectionFactory();

            try
            {
                // All criteria, nulls included, go into one identity object, which the selection
                // factory turns into procedure parameters.
                GetEquationSetSearchIdentity getEquationSetSearchIdentity = new GetEquationSetSearchIdentity(active, locationID, equationSetID, instrumentID, equationSetName, equationDescription, currentPage, pageSize, sortBy);
                return this.Find(selectionFactory, new GetEquationSetSearchFactory(), getEquationSetSearchIdentity, null);
            }

            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }

            return new List<EquationSet>();
        }
    }
}
