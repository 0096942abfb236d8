/*
 * Provides equation type reads, inserts, deletes, updates and searches over the generic Repository
 * base. Every public method builds the factory for its operation and calls the matching base
 * method. Any SqlException is routed, with that factory, to HandleSqlException, which always
 * throws a repository exception. The factory therefore doubles as the mapper that turns a
 * procedure parameter name into a property name. The default values returned after each catch are
 * never reached at run time; they exist so that every code path returns.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>

	/// EquationTypeRepository.cs

	/// </summary>

	public sealed class EquationTypeRepository : Repository<EquationType>
	{
		#region Data from members

		private string databaseName;

		#endregion

		#region Constructors

		public EquationTypeRepository(string databaseName) : base(databaseName)
		{
			this.databaseName = databaseName;
		}

		#endregion

		#region Public methods

		/// <summary>

		/// Gets all from equation type.

		/// </summary>

		/// <returns>List{EquationType}.</returns>

		public List<EquationType> GetAllFromEquationType()
		{
			// This is declared before the try so the catch can hand the same instance to
			// HandleSqlException.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromEquationTypeSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				return this.Find<NullableIdentity>(selectionFactory, new GetAllFromEquationTypeFactory(), nullableIdentity, null);
			}
			catch (SqlException e)
			{
				this.HandleSqlException(e, selectionFactory);
			}
			return new List<EquationType>();
		}


		/// <summary>

		/// Gets the equation type by equation type ID.

		/// </summary>

		/// <param name="equationTypeIDField">The equation type ID field.</param>

		/// <returns>EquationType.</returns>

		public EquationType GetEquationTypeByEquationTypeID(int equationTypeIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetEquationTypeByEquationTypeIDSelectionFactory();
			try
			{
				return FindOne(selectionFactory, new GetEquationTypeByEquationTypeIDFactory(), equationTypeIDField, null);
			}
			catch (SqlException e)
			{
				this.HandleSqlException(e, selectionFactory);
			}
			return new EquationType();
		}


		/// <summary>

		/// Adds the specified equation type.

		/// </summary>

		/// <param name="equationType">Type of the equation.</param>

		public void Add(EquationType equationType)
		{
			var insertFactory = new EquationTypeInsertFactory();
			try
			{
				Add(insertFactory, equationType, null);
			}
			catch (SqlException e)
			{
				this.HandleSqlException(e, insertFactory);
			}
		}

		/// <summary>

		/// Removes the specified equation type.

		/// </summary>

		/// <param name="equationTypeID">The equation type.</param>

		public void Remove(int equationTypeID)
		{
			IDeleteFactory<int> deleteFactory = new EquationTypeDeleteFactory();
			try
			{
				// On a validation error, the delete factory maps only equationTypeID, returning it
				// unchanged. Any other name makes it throw ArgumentException.
				Remove<int>(deleteFactory, equationTypeID, null);
			}
			catch (SqlException e)
			{
				this.HandleSqlException(e, deleteFactory);
			}
		}

		/// <summary>

		/// Saves the specified equation type.

		/// </summary>

		/// <param name="equationType">Type of the equation.</param>

		public void Save(EquationType equationType)
		{
			EquationTypeUpdateFactory updateFactory = new EquationTypeUpdateFactory();
			try
			{
				Save(updateFactory, equationType, null);
			}
			catch (SqlException e)
			{
				this.HandleSqlException(e, updateFactory);
			}
		}
		#endregion


        /// <summary>

        /// EquationTypeRepository.GetEquationTypeSearch

        /// </summary>

        /// <returns>List{EquationType}</returns>

        public List<EquationType> GetEquationTypeSearch(bool? active, int? equationTypeID, string equationTypeName, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetEquationTypeSearchIdentity> selectionFactory = new GetEquationTypeSearchSelectionFactory();

            try
            {
                // Null criteria are stored as they are in the identity, and the selection factory
                // turns them into parameters.
                GetEquationTypeSearchIdentity getEquationTypeSearchIdentity = new GetEquationTypeSearchIdentity(active, equationTypeID, equationTypeName, currentPage, pageSize, sortBy);
                // Rows are built with GetAllFromEquationTypeFactory, so the search procedure's
                // result columns must be ones that factory reads.
                return this.Find(selectionFactory, new GetAllFromEquationTypeFactory(), getEquationTypeSearchIdentity, null);
            }

            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }

            return new List<EquationType>();
        }

		/// <summary>
		/// Only errors whose Number equals SqlUserRaisedError are examined by State. Every other
		/// number, and any unrecognized state, ends in RepositoryFailureException wrapping the
		/// original.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error message is split on colons into a parameter name and a
						// text. Example: equationType:Name already used yields property
						// EquationType and text Name already used. With no colon, errors[1] throws
						// IndexOutOfRangeException, and anything after a second colon is dropped.
						string[] errors = ex.Errors[0].Message.Split(':');

						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]), errors[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			throw new RepositoryFailureException(ex);
		}
	}
}
