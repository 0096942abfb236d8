using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Repository class for domain objects of type NoteType.
	/// All the calls available in the base class Repository are available in this class.
	/// </summary>
	public sealed class NoteTypeRepository : Repository<NoteType>
	{
		/// <summary>
		/// Kept alongside the base class so this instance stays tied to the database named at
		/// construction.
		/// </summary>
		private string databaseName;


		/// <summary>
		/// Constructor that initializes the repository to always
		/// work with the specified database
		/// </summary> 
        /// <param name="databaseName">Name of database for this repository instance</param>
		public NoteTypeRepository(string databaseName) : base(databaseName)
		{
			this.databaseName = databaseName;
		}

        #region Public API
        /// <summary>
        /// This method retrieves <see cref="NoteType"/> rows matching an implicit filter.
        /// </summary>
        /// <returns><see cref="NoteType"/> rows matching the filter.</returns>
		public List<NoteType> GetAllFromNoteType()
		{
			// The factory is created outside the try so the catch block can pass it to
			// HandleSqlException as the name mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromNoteTypeSelectionFactory();

			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				// NullableIdentity carries no filter; the procedure takes no parameters.
				return Find<NullableIdentity>(selectionFactory, new GetAllFromNoteTypeFactory(), nullableIdentity);

			}
			catch (SqlException ex)
			{
				// HandleSqlException always throws, so the return below it only satisfies the
				// compiler.
				HandleSqlException(ex, selectionFactory);
			}
			// Reached only when no exception escapes, which the shown handler never allows.
			return new List<NoteType>();
		}

        /// <summary>
        /// This method retrieves <see cref="NoteType"/> rows matching a filter specified in the input parameter list.
        /// </summary>
        /// <param name="noteIDField">A <b>NoteType </b> identifier.</param>
        /// <returns>A <see cref="NoteType"/> element.</returns>
		public NoteType GetNoteTypeByNoteTypeID(long noteIDField)
		{
			ISelectionFactory<long> selectionFactory = new GetNoteTypeByNoteTypeIDSelectionFactory();
			try
			{
				return FindOne<long>(selectionFactory, new GetNoteTypeByNoteTypeIDFactory(), noteIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// Like the return in GetAllFromNoteType, this is reached only to satisfy the compiler.
			return new NoteType();
		}

		/// <summary>
		///  This method inserts the specified <see cref="NoteType"/> instance into the entity table.
		/// </summary>
		/// <param name="noteType">Instance of <see cref="NoteType"/> representing the table row to add.</param>
		public void Add(NoteType noteType)
		{
			NoteTypeInsertFactory insertFactory = new NoteTypeInsertFactory();

			try
			{
				Add(insertFactory, noteType);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}

		/// <summary>
		///  This method deletes the specified <see cref="NoteType"/> instance from the entity table.
		/// </summary>
		/// <param name="noteTypeID">The identifier for the entity to delete.</param>
		public void Remove(int noteTypeID)
		{
            IDeleteFactory<int> removeFactory = new NoteTypeDeleteFactory();

			try
			{
				Remove<int>(removeFactory, noteTypeID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, removeFactory);
			}
		}
        /// <summary>
        /// This method updates the specified <see cref="NoteType"/> instance in the entity table.
        /// </summary>
        /// <param name="noteType">Instance of <see cref="NoteType"/> representing the row to update.</param>
		public void Save(NoteType noteType)
		{
			NoteTypeUpdateFactory updateFactory = new NoteTypeUpdateFactory();

			try
			{
				Save(updateFactory, noteType);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}
		#endregion

        #region Method Factories

		/// <summary>
		/// Error number 50000 is the number SQL Server gives to user-raised errors; the State value
		/// picks the exception type. Any other number or state becomes a
		/// RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The message must have the form "parameterName:message", for example
						// "noteTypeName:Required" gives property NoteTypeName and text "Required".
						// A message without a colon makes invalidValues[1] throw
						// IndexOutOfRangeException.
						var invalidValues = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(invalidValues[0]), invalidValues[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						// State 2 marks an update that conflicted with another change to the same
						// row.
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}

        #endregion

    }
}
