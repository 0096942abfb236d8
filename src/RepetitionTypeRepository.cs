namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using BraveNor.LIMS.DAL.BusinessEntities;

	/// <summary>
	/// Class that represents a Repository for RepetitionType.</summary>
	public sealed class RepetitionTypeRepository : Repository<RepetitionType>
	{
		/// <summary>
		/// Constructor</summary>
		public RepetitionTypeRepository(String databaseName): base(databaseName)
		{
		}

		#region GetAllFromRepetitionType
		/// <summary>
		/// Returns a list of all RepetitionType objects.
		/// </summary>
		/// <returns>List of RepetitionType</returns>
		public List<RepetitionType> GetAllFromRepetitionType()
		{
			// The factory is created outside the try so HandleSqlException can use it as the name
			// mapper.
			ISelectionFactory<NullableIdentity> factory = new GetAllFromRepetitionTypeSelectionFactory();
			try
			{
				var repetitionTypeIdentity = new NullableIdentity();
				// The final null argument is passed to the base class Find and its meaning is not
				// shown here.
				return Find<NullableIdentity>(factory,
					new GetAllFromRepetitionTypeFactory(),
					repetitionTypeIdentity,
                    null);
			}
			catch(SqlException sqlException)
			{
				// HandleSqlException always throws, so the return below runs only if that changes.
				HandleSqlException(sqlException, factory);
			}

			// to satisfy the compiler, shouldn't ever reach this code
			return new List<RepetitionType>();
		}
		#endregion

		#region GetRepetitionTypeByRepetitionTypeID
		/// <summary>
		/// Returns the RepetitionType with the provided RepetitionTypeID.
		/// </summary>
		/// <returns>RepetitionType</returns>
		public RepetitionType GetRepetitionTypeByRepetitionTypeID(int RepetitionTypeIDField)
		{
			ISelectionFactory<int> factory = new GetRepetitionTypeByRepetitionTypeIDSelectionFactory();
			try
			{
				// FindOne's behaviour when no row matches depends on the base class.
				return FindOne<int>(factory,
					new GetRepetitionTypeByRepetitionTypeIDFactory(),
                    RepetitionTypeIDField, null);
			}
			catch(SqlException sqlException)
			{
				HandleSqlException(sqlException, factory);
			}

			// to satisfy the compiler, shouldn't ever reach this code
			return new RepetitionType();
		}
		#endregion

		#region GetRepetitionTypeSearch
		/// <summary>
		/// Returns a list of RepetitionTypeSearch based on RepetitionTypeID,
		/// RepetitionTypeName, Flags properties of RepetitionType provided.
		/// RepetitionTypeID, RepetitionTypeName, Flags are nullable and if null,
		/// they will not be included in the filter.
		/// </summary>
		/// <returns>List of RepetitionTypeSearch</returns>
		public List<RepetitionType> GetRepetitionTypeSearch(int? repetitionTypeID, string repetitionTypeName, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetRepetitionTypeSearchIdentity> factory = new GetRepetitionTypeSearchSelectionFactory();
			try
			{
				// Null filter values are passed through; the procedure decides whether they are
				// left out of the filter.
				var repetitionTypeIdentity = new GetRepetitionTypeSearchIdentity(repetitionTypeID, repetitionTypeName, flags, currentPage, pageSize, sortBy);
				return Find<GetRepetitionTypeSearchIdentity>(factory,
					new GetRepetitionTypeSearchFactory(),
					repetitionTypeIdentity,
                    null);
			}
			catch(SqlException sqlException)
			{
				HandleSqlException(sqlException, factory);
			}

			// to satisfy the compiler, shouldn't ever reach this code
			return new List<RepetitionType>();
		}
		#endregion

		#region Add
		/// <summary>
		/// Saves a new RepetitionType.</summary>
		/// <param name="repetitionType">RepetitionType to save.</param>
		public void Add(RepetitionType repetitionType)
		{
			// The insert factory also acts as the name mapper for validation errors from
			// InsertRepetitionType.
			var factory = new RepetitionTypeInsertFactory();
			try
			{
				// allow the base class to handle the rest
				Add(factory, repetitionType, null);
			}
			catch(SqlException sqlException)
			{
				// A validation error naming a parameter the mapper does not know turns into an
				// ArgumentException, not a repository exception.
				HandleSqlException(sqlException, factory);
			}
		}
		#endregion

		#region Remove
		/// <summary>
		/// Removes the RepetitionType with the provided RepetitionTypeID</summary>
		public void Remove(int RepetitionTypeID)
		{
			IDeleteFactory<int> factory = new RepetitionTypeDeleteFactory();
			try
			{
				Remove<int>(factory, RepetitionTypeID, null);
			}
			catch(SqlException sqlException)
			{
				HandleSqlException(sqlException, factory);
			}
		}
		#endregion

		#region Save
		/// <summary>
		/// Saves a new or updates an existing RepetitionType</summary>
		/// <param name="repetitionType">The RepetitionType to update</param>
		public void Save(RepetitionType repetitionType)
		{
			// This uses the update factory only; despite the summary, new rows are not inserted
			// here.
			var factory = new RepetitionTypeUpdateFactory();
			try
			{
				// allow the base class to handle the rest
				Save(factory, repetitionType, null);
			}
			catch(SqlException sqlException)
			{
				HandleSqlException(sqlException, factory);
			}
		}
		#endregion

		#region HandleSqlException
		/// <summary>
		/// Handles a SqlException and takes the appropriate action
		/// </summary>
		/// <param name="ex"></param>
		/// <param name="mapper"></param>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Error number 50000 is the user-defined error number SQL Server gives a RAISERROR
			// with a message text; the State value picks the kind of error.
			if(ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					// State 1: the message is expected as "parameterName:reason", for example
					// "flags:out of range" gives property Flags with reason "out of range".
					case SQLServer.ErrorCodes.ValidationError:
						// the errors gives the parameter name with an a colon followed by the reason why the list failed
						string[] messages = ex.Errors[0].Message.Split(new char[] { ':' });
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messages[0]), messages[1], ex);

					// State 2 signals a concurrency conflict reported by the procedure.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);

					default:
						break;
				}
			}

			// Any other number or state becomes a general repository failure wrapping the original
			// exception.
			throw new RepositoryFailureException(ex);
		}
		#endregion
	}
}
