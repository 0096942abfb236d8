/*
 * Gives callers list, single-item, search, add, remove and save operations for Standard entities,
 * each handing a command factory and an identity to the base Repository methods. Every public
 * method creates its factory before the try block, so that the catch can pass the same factory to
 * HandleSqlException as the mapper from database parameter names to entity property names.
 * HandleSqlException converts each SqlException into a repository-level exception, either
 * validation, concurrency or general failure, so a SqlException never leaves these methods.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides access to the database that houses Standard business entities.
	/// </summary>
	public sealed class StandardRepository : Repository<Standard>
	{
		private string databaseName;

		/// <summary>
		/// The database name is passed on to the base Repository and also kept in the field.
		/// </summary>
		public StandardRepository(String databaseName) : base(databaseName)
		{
			this.databaseName = databaseName;
		}

		public List<Standard> GetAllFromStandard()
		{
			// The factory is declared outside the try so the catch can reach it; it doubles as the
			// name mapper used when a validation error comes back.
			var selectionFactory = new GetAllFromStandardSelectionFactory();
			try
			{
				var identity = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromStandardFactory(), identity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// The compiler needs a return after the catch, because it cannot see that
			// HandleSqlException ends in a throw on every path.
			return new List<Standard>();
		}

		public List<Standard> GetStandardByJobID(long jobID)
		{
			var selectionFactory = new GetStandardByJobIDSelectionFactory();
			try
			{
				var identity = new GetStandardByJobIDIdentity(jobID);
				return Find(selectionFactory, new GetStandardByJobIDFactory(), identity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<Standard>();
		}

		public List<Standard> GetStandardByJobIDAndDigestCode(long jobID, string digestCode)
		{
			var selectionFactory = new GetStandardByJobIDAndDigestCodeSelectionFactory();
			try
			{
				var identity = new GetStandardByJobIDAndDigestCodeIdentity(jobID, digestCode);
				return Find(selectionFactory, new GetStandardByJobIDAndDigestCodeFactory(), identity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<Standard>();
		}

		public Standard GetStandardByID(int standardIDField)
		{
			var selectionFactory = new GetStandardByIDSelectionFactory();
			try
			{
				// The integer ID is passed straight through as the identity, with no wrapper
				// object, unlike the list queries above.
				return FindOne(selectionFactory, new GetStandardByIDFactory(), standardIDField, null);
			}
			catch (SqlException exp)
			{
				HandleSqlException(exp, selectionFactory);
			}
			return new Standard();
		}
		
		public List<Standard> GetManyStandardsByStandardField(string strXMLstandardID, string stdFieldName, bool ignoreSpace = false)
		{
			var selectionFactory = new GetManyByIDSSelectionFactory();
			try
			{
				var identity = new GetManyByIDSSearchIdentity(strXMLstandardID, stdFieldName, "GetManyStandardsByFields", "");
				return Find(selectionFactory, new GetStandardSearchFactory(), identity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<Standard>();
		}

		public List<Standard> GetStandardSearch
			(
				bool? active,
				int? locationID,
				string standardName,
				int? currentPage,
				int? pageSize,
				string sortBy,

				int? standardNumber,
				int? standardSetID,
				int? standardTypeID,
				string standardSetName,
				int? flags,
				int? flagsOperator,
				string multipleLocationIds,
				string shortName,
				string standardSupplier,
				string standardCertNo,
				string digestCode,
				string elementSymbol

				)
		{
			var selectionFactory = new GetStandardSearchSelectionFactory();
			try
			{
				// The arguments are positional and many share the type int? or string, so a change
				// in the identity constructor's parameter order would still compile while feeding
				// values into the wrong search fields.
				var identity = new GetStandardSearchIdentity
					(
						active,
						locationID,
						standardName,
						currentPage,
						pageSize,
						sortBy,
						standardNumber,
						standardSetID,
						standardTypeID,
						standardSetName,
						flags,
						flagsOperator,
						multipleLocationIds,
						shortName,
						standardSupplier,
						standardCertNo,
						digestCode,
						elementSymbol
					);
				return Find(selectionFactory, new GetStandardSearchFactory(), identity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<Standard>();
		}

		public void Add(Standard standard)
		{
			var insertFactory = new StandardInsertFactory();
			try
			{
				Add(insertFactory, standard, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}

		public void Remove(int standardID, int locationID)
		{
			var deleteFactory = new StandardDeleteFactory();
			// The identity is built outside the try; only SqlExceptions thrown by the base Remove
			// are converted.
			var identity = new StandardDeleteIdentity(standardID, locationID);
			try
			{
				Remove(deleteFactory, identity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		public void Save(Standard standard)
		{
			var updateFactory = new StandardUpdateFactory();
			try
			{
				Save(updateFactory, standard, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

        public List<Standard> ProcessManyStandardSettingXML(string itemXML)
        {
            var selectionFactory = new ProcessManyStandardSettingXMLSelectionFactory();
            try
            {
                // The XML string itself serves as the identity for the selection factory.
                return base.Find(selectionFactory, new ProcessManyStandardSettingXMLFactory(), itemXML, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Standard>();
        }

        public List<Standard> GetLocationsByStandardIDs(List<string> standardIDList)
        {
            var selectionFactory = new GetLocationsByStandardIDsSelectionFactory();
            try
            {
                // A null list returns an empty list without touching the database.
                if (standardIDList != null)
                {
                    // For example, ["12", "15"] becomes "12,15"; an empty list becomes "" and
                    // still goes to the query.
                    string strValue = string.Join(",", standardIDList);
                    return base.Find(selectionFactory, new GetLocationsByStandardIDFactory(), strValue, null);
                }
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Standard>();
        }

		/// <summary>
		/// Throws on every path: a validation exception, a concurrency exception, or a
		/// RepositoryFailureException that wraps the original error.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error message is split on colons, with the part before the
						// first colon treated as a database parameter name and the part after it
						// as the message text. With the update factory as mapper,
						// "standardName:Name is required" becomes a validation exception for
						// property "StandardName" with the text "Name is required".
						var errorParts = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorParts[0]), errorParts[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// Other error numbers, and user-raised errors with any other state, end up here.
			throw new RepositoryFailureException(ex);
		}
	}
}
