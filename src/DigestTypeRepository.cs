/*
 * Exposes digest-type reads, insert, update, delete and paged search on top of the generic
 * Repository base. Each public method builds the matching factory and hands it to a base Find,
 * FindOne, Add, Save or Remove call. On SqlException it passes the same factory to
 * HandleSqlException as the name mapper. HandleSqlException throws on every path, turning the
 * database error into a validation, concurrency or general repository exception.
 */
#region

using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// DAL Repository for DigestType
	/// </summary>
	public sealed class DigestTypeRepository : Repository<DigestType>
	{
		private string databaseName;
		public DigestTypeRepository(string databaseName) : base(databaseName)
		{
			this.databaseName = databaseName;
		}

		public List<DigestType> GetAllFromDigestType()
		{
			// The factory is created outside the try block so the catch can hand it to
			// HandleSqlException as the mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromDigestTypeSelectionFactory();
			try
			{
				// A new NullableIdentity is passed as the criteria argument;
				// GetAllFromDigestTypeSelectionFactory does not read it.
				NullableIdentity nullableIdentityID = new NullableIdentity();
				return this.Find(selectionFactory, new GetAllFromDigestTypeFactory(), nullableIdentityID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// HandleSqlException throws on every path, so this line is not reached after an
			// exception. C# still requires a return value after the catch, because it cannot see
			// that the call always throws.
			return new List<DigestType>();
		}
		/// <summary>
		/// Get a specific DigestType object.
		/// </summary>
		/// <param name="digestTypeIDField">A field for digest type ID</param>
		/// <returns>DigestType object.</returns>
		public DigestType GetDigestTypeByDigestTypeID(int digestTypeIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetDigestTypeByDigestTypeIDSelectionFactory();
			try
			{
				return this.FindOne(selectionFactory, new GetDigestTypeByDigestTypeIDFactory(), digestTypeIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new DigestType();
		}
		/// <summary>
		/// Inserts a DigestType object to the database.
		/// </summary>
		/// <param name="digestType">DigestType object.</param>
		public void Add(DigestType digestType)
		{
			DigestTypeInsertFactory insertFactory = new DigestTypeInsertFactory();
			try
			{
				this.Add(insertFactory, digestType);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}

		/// <summary>
		/// Delete a DigestType object.
		/// </summary>
		/// <param name="digestTypeID"></param>
		public void Remove(int digestTypeID)
		{
			IDeleteFactory<int> deleteFactory = new DigestTypeDeleteFactory();
			try
			{
				this.Remove(deleteFactory, digestTypeID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		/// <summary>
		/// Save a DigestType object.
		/// </summary>
		/// <param name="digestType">DigestType object.</param>
		public void Save(DigestType digestType)
		{
			DigestTypeUpdateFactory updateFactory = new DigestTypeUpdateFactory();
			try
			{
				this.Save(updateFactory, digestType);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}
		public List<DigestType> GetDigestTypeSearch(bool? active, int? locationID, string digestTypeName, int? currentPage, int? pageSize, string sortBy)
        {
			ISelectionFactory<GetDigestTypeSearchIdentity> selectionFactory = new GetDigestTypeSearchSelectionFactory();
            try
            {
				// The six search arguments are bundled into one criteria object because the base
				// Find takes a single criteria value.
				GetDigestTypeSearchIdentity getDigestTypeSearchIdentity = new GetDigestTypeSearchIdentity(active, locationID, digestTypeName, currentPage, pageSize, sortBy);
				return this.Find(selectionFactory, new GetDigestTypeSearchFactory(), getDigestTypeSearchIdentity);
			}
            catch (SqlException ex)
            {
				HandleSqlException(ex, selectionFactory);
			}
			return new List<DigestType>();
        }

		/// <summary>
		/// Handles SQL exceptions.
		/// </summary>
		/// <param name="ex">SQL exception.</param>
		/// <param name="mapper">Used for mapping between database and business entity.</param>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The error text is split on colons as parameter:message. For example,
						// "digestTypeName:Name is required" gives "digestTypeName", which the
						// insert or update mapper turns into "DigestTypeName", and "Name is
						// required" becomes the message. Only the text between the first and
						// second colon is kept as the message.
						string[] parameterAndMessage = ex.Errors[0].Message.Split(new char[] { ':' });
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parameterAndMessage[0]), parameterAndMessage[1], ex);
					// A concurrency state keeps the SQL message as it is.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// Any other error number, or a user-raised error with another state, is wrapped as a
			// general repository failure.
			throw new RepositoryFailureException(ex);
		}
    }
}
