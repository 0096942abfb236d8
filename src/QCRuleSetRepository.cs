/*
 * Exposes QCRuleSet reads, a search, insert, update and delete, each pairing a factory with the
 * matching Find, FindOne, Add, Remove or Save call of the Repository base class. Each public
 * method catches SqlException and hands it, with the factory it used, to HandleSqlException. That
 * method rethrows it as a repository exception and uses the factory to turn a parameter name from
 * the database error into a property name. Because HandleSqlException throws on every path, the
 * returns after the catch blocks never run; they exist because the compiler cannot see that the
 * handler always throws.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    public sealed class QCRuleSetRepository : Repository<QCRuleSet>
    {
        private string databaseName;

        public QCRuleSetRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// The select-all factory takes no criteria, but ISelectionFactory requires an identity
        /// argument, so an empty NullableIdentity fills that slot.
        /// </summary>
        public List<QCRuleSet> GetAllFromQCRuleSet()
        {
            ISelectionFactory<NullableIdentity> selectionFactory =
                 new GetAllFromQCRuleSetSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromQCRuleSetFactory(), nullableIdentity);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            return new List<QCRuleSet>();
        }

        public QCRuleSet GetQCRuleSetByQCRuleSetID(int qCRuleSetID)
        {
            ISelectionFactory<int> selectionFactory =
                 new GetQCRuleSetByQCRuleSetIDSelectionFactory();

            try
            {
                return FindOne(selectionFactory, new GetQCRuleSetByQCRuleSetIDFactory(), qCRuleSetID);
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            return new QCRuleSet();
        }

        public void Add(QCRuleSet qCRuleSet)
        {
            // Declared outside the try so that the catch block can pass this same factory to
            // HandleSqlException as its name mapper.
            IInsertFactory<QCRuleSet> factory =
                new QCRuleSetInsertFactory();

            try
            {
                Add(factory, qCRuleSet);
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                HandleSqlException(sqlException, factory);
            }
        }

        public void Remove(int qCRuleSetID)
        {
            IDeleteFactory<int> deleteFactory = 
                new QCRuleSetDeleteFactory();

            try
            {
                Remove(deleteFactory, qCRuleSetID);
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                HandleSqlException(sqlException, deleteFactory);
            }
        }

        public void Save(QCRuleSet qCRuleSet)
        {
            IUpdateFactory<QCRuleSet> updateFactory =
                new QCRuleSetUpdateFactory();

            try
            {
                Save(updateFactory, qCRuleSet);
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                HandleSqlException(sqlException, updateFactory);
            }
        }

        /// <summary>
        /// Converts a SqlException into a repository exception and never returns normally. Only
        /// errors whose number equals SQLServer.ErrorCodes.SqlUserRaisedError are examined further,
        /// and within those the error state picks the exception type.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation error's first message must read parameterName:text. With
                        // the update factory as mapper, 'qCRuleSetName:Name is required' becomes a
                        // RepositoryValidationException for QCRuleSetName with the message 'Name
                        // is required'. Only the first error in the collection is read, and text
                        // after a second colon is not passed on. If the mapper does not know the
                        // name, its ArgumentException escapes instead.
                        string[] errorData = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(
                            errorData[0]),
                            errorData[1],
                            ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        break;
                }
            }

            // Reached for any other error number or state, so every SqlException leaves this
            // method as some exception.
            throw new RepositoryFailureException(ex);
        }

		public List<QCRuleSet> GetQCRuleSetSearch(int? locationID, int? departmentID, string qcRuleSetName, string qcRuleSetDescription, int? flags, int? flagsOperator, bool? active, int? currentPage, int? pageSize, string sortBy)
		{
		    ISelectionFactory<GetQCRuleSetSearchIdentity> selectionFactory = 
				new GetQCRuleSetSearchSelectionFactory();
			
			try
            {
                // All ten arguments (filters, flags operator, paging and sort key) travel in one
                // identity object, because a selection factory takes a single criteria value.
                GetQCRuleSetSearchIdentity getQCRuleSetSearchIdentity = new GetQCRuleSetSearchIdentity(locationID, departmentID, qcRuleSetName, qcRuleSetDescription, flags, flagsOperator, active, currentPage, pageSize, sortBy);
				// Search rows are mapped with the select-all row factory, so the search procedure
				// must return the same columns as GetAllFromQCRuleSet.
				return Find(selectionFactory, new GetAllFromQCRuleSetFactory(), getQCRuleSetSearchIdentity);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
			
			return new List<QCRuleSet>();
		}
	}
}
