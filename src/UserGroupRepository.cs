/*
 * Provides public data access for user groups, built on the generic Repository base. Each public
 * method pairs a command-building factory with, for reads, a row-reading factory, and passes both
 * to the matching base method. Any SqlException is routed to HandleSqlException together with the
 * factory that built the command, so error messages that name a procedure parameter can be mapped
 * to an entity property. Exceptions other than SqlException are not caught and reach the caller
 * unchanged.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;

	using BraveNor.LIMS.DAL.BusinessEntities;

	public sealed class UserGroupRepository : Repository<UserGroup>
	{
		public UserGroupRepository(string databaseName) :
			base(databaseName)
		{}

		#region Public Methods
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "SEC0150:The code could be vulnerable to SQL injection if this variable goes through a user controlled input.", Justification = "Integration with legacy methods")]
		public List<UserGroup> GetAllFromUserGroup()
		{
			// The factory is created outside the try block so that the catch block can hand it to
			// HandleSqlException as the name mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromUserGroupSelectionFactory();
			try
			{
				var nullableIdentity = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromUserGroupFactory(), nullableIdentity);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, selectionFactory);
			}
			return new List<UserGroup>();
		}
		
		public UserGroup GetUserGroupByUserGroupID(int UserGroupIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetUserGroupByUserGroupIDSelectionFactory();
			try
			{
				// The id goes straight to FindOne, because this query's selection factory takes a
				// plain int as its identity.
				return FindOne(selectionFactory, new GetUserGroupByUserGroupIDFactory(), UserGroupIDField);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, selectionFactory);
			}
			return new UserGroup();
		}
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "SEC0150:The code could be vulnerable to SQL injection if this variable goes through a user controlled input.", Justification = "Integration with legacy methods")]
		public List<UserGroup> GetUserGroupSearch(int? locationID, string groupName, string groupDescription, bool? active, int? flags, DateTime? lastUpdatedOn, DateTime? createdOn, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetUserGroupSearchIdentity> selectionFactory = new GetUserGroupSearchSelectionFactory();
			try
			{
				// Arguments are packed in the order the constructor declares them. Swapping two
				// arguments of the same type, such as groupName and groupDescription, would
				// compile and pass silently.
				var getUserGroupSearchIdentity = new GetUserGroupSearchIdentity(locationID,groupName,groupDescription,active,flags,lastUpdatedOn,createdOn,currentPage,pageSize,sortBy);
				return Find(selectionFactory, new GetUserGroupSearchFactory(), getUserGroupSearchIdentity);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, selectionFactory);
			}
			return new List<UserGroup>();
		}

		public void Add(UserGroup userGroup)
		{
			var insertFactory = new UserGroupInsertFactory();
			try
			{
				// Calls the base Add overload that takes a factory. The insert factory is also the
				// object that offers SetNewID for reading the new id back.
				Add(insertFactory, userGroup);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, insertFactory);
			}
		}

		public void Remove(int UserGroupID)
		{
			IDeleteFactory<int> deleteFactory = new UserGroupDeleteFactory();
			try
			{
				Remove(deleteFactory, UserGroupID);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, deleteFactory);
			}
		}

		public void Save(UserGroup userGroup)
		{
			var updateFactory = new UserGroupUpdateFactory();
			try
			{
				Save(updateFactory, userGroup);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, updateFactory);
			}
		}
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "SEC0150:The code could be vulnerable to SQL injection if this variable goes through a user controlled input.", Justification = "Integration with legacy methods")]
		public List<UserGroup> ProcessManyUserGroupXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManyUserGroupXMLSelectionFactory();
			try
			{
				return Find(selectionFactory, new ProcessManyUserGroupXMLFactory(), itemXML);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, selectionFactory);
			}
			return new List<UserGroup>();
		}
		#endregion
		/// <summary>
		/// Throws on every path, choosing the exception type from the error number and state. A
		/// user-raised validation error becomes RepositoryValidationException, and a user-raised
		/// concurrency error becomes ConcurrencyViolationException. Everything else is wrapped in
		/// RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if ((ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) && (ex.State == SQLServer.ErrorCodes.ValidationError))
			{
				// Only the first error is read, and its message is split on colons. For example,
				// "groupName:Name required" gives structure[0] = "groupName", which maps to
				// GroupName, and structure[1] = "Name required"; any text after a second colon is
				// dropped. If the mapper does not know the name, its ArgumentException escapes
				// instead.
				string[] structure = ex.Errors[0].Message.Split(':');
				throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(structure[0]), structure[1], ex);
			}
			else if ((ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) && (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError))
			{
				throw new ConcurrencyViolationException(ex.Message, ex);
			}
			throw new RepositoryFailureException(ex);
		}	
	}
}
