/*
 * Reads and writes StandardSet records through the generic Repository base class. Every public
 * method pairs a command factory with the base Find, FindOne, Add, Remove or Save call. Any
 * SqlException goes, together with that factory, to HandleSqlException, which always throws a
 * repository exception. The search method packs its many filters into a
 * GetStandardSetSearchIdentity so one selection factory can bind them all.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;
    public sealed class StandardSetRepository : Repository<StandardSet>
    {
        private string databaseName;

        /// <summary>
        /// Class constructor which initializes the database name.
        /// </summary>
        /// <param name="databaseName">The name of the database as specified in configuration.</param>
        public StandardSetRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }
#region StandardSet Domain specific methods.
               /// <summary>
               /// An empty NullableIdentity is passed because the all-sets command binds no
               /// parameters. Since that factory's mapper accepts no names, a validation error from
               /// this query surfaces as ArgumentException rather than
               /// RepositoryValidationException.
               /// </summary>
               public List<StandardSet> GetAllFromStandardSet()
                {
                    ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromStandardSetSelectionFactory();

                    try
                    {
                         NullableIdentity nullablePrimaryKey = new NullableIdentity();
                         return this.Find<NullableIdentity>(selectionFactory, new GetAllFromStandardSetFactory(), nullablePrimaryKey);
                     }
                    catch (SqlException e)
                    {
                        this.HandleSqlException(e, selectionFactory);
                    }

                    // Reached from no path: the try returns and the catch always throws.
                    return new List<StandardSet>();
                }
                /// <summary>
                /// FindOne maps the row with GetStandardSetByStandradSetIDFactory, and the result
                /// is returned as is.
                /// </summary>
                public StandardSet GetStandardSetByStandradSetID(int standradIDField)
                {
                    ISelectionFactory<int> selectionFactory = new GetStandardSetByStandradSetIDSelectionFactory();
                    try
                    {
                        return this.FindOne<int>(selectionFactory, new GetStandardSetByStandradSetIDFactory(), standradIDField);
                    }
                    catch (SqlException e)
                    {
                        this.HandleSqlException(e, selectionFactory);
                    }

                    return new StandardSet();
                }
#endregion
        /// <summary>
        /// Method to add a StandardSet to the database.
        /// </summary>
        /// <param name="standardSet">The standardSet to add.</param>
        public void Add(StandardSet standardSet)
        {
            StandardSetInsertFactory factory = new StandardSetInsertFactory();

            try
            {
                // The insert factory declares standardSetID as an output parameter and provides
                // SetNewID for copying the generated key into standardSet.
                this.Add(factory, standardSet);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, factory);
            }
        }
        /// <summary>
        /// Method to remove the standardSet.
        /// </summary>
        /// <param name="standardSetID">The primary key value of the standardSet that needs to be removed.</param>
        public void Remove(int standardSetID)
        {
            IDeleteFactory<int> factory = new StandardSetDeleteFactory();

            try
            {
                this.Remove<int>(factory, standardSetID);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, factory);
            }
        }
        /// <summary>
        /// Method to save the standardSet.
        /// </summary>
        /// <param name="standardSet">The standardSet that has to be saved.</param>
        public void Save(StandardSet standardSet)
        {
            StandardSetUpdateFactory factory = new StandardSetUpdateFactory();

            try
            {
                this.Save(factory, standardSet);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, factory);
            }
        }    
        /// <summary>
        /// Only user-raised errors are examined. Validation errors become
        /// RepositoryValidationException, concurrency errors become ConcurrencyViolationException,
        /// and everything else becomes RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The message is split on colons. For example, "divisionID:Invalid
                        // division" yields divisionID for the mapper and "Invalid division" as the
                        // text. Without a colon, messageTokens[1] throws IndexOutOfRangeException.
                        string[] messageTokens = ex.Errors[0].Message.Split(':');

                        throw new RepositoryValidationException(
                                    mapper.MapDbParameterToBusinessEntityProperty(messageTokens[0]),
                                    messageTokens[1],
                                    ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }

                /// <summary>
                /// Arguments pass straight into the search identity, and unset filters stay null.
                /// </summary>
                public List<StandardSet> GetStandardSetSearch(
            int? locationID,
             int? standardID,
             int? standardNumber,
             string standardName,
             string standardSetName,
             bool? active,
             int? standardTypeID,
             short? divisionID,
             int? standardSetID,
             int? currentPage,
             int? pageSize,
            string sortBy,
            int? flags,
            int? flagsOperator
            )
        {
            ISelectionFactory<GetStandardSetSearchIdentity> selectionFactory = new GetStandardSetSearchSelectionFactory();
            try
            {
                // Arguments are positional in the identity constructor's order, with
                // standardTypeID and divisionID after active. Same-typed int? values swapped here
                // would still compile and quietly change the search.
                GetStandardSetSearchIdentity ids = new GetStandardSetSearchIdentity(
                            locationID,
                             standardID,
                             standardNumber,
                             standardName,
                             standardSetName,
                             active,
                             standardTypeID,
                             divisionID,
                             standardSetID,
                             currentPage,
                             pageSize,
                            sortBy,
                            flags,
                            flagsOperator
                            );

                // Rows are mapped by GetStandardSetSearchFactory. Any validation error is mapped
                // through the search factory's fourteen-name table.
                return this.Find<GetStandardSetSearchIdentity>(selectionFactory, new GetStandardSetSearchFactory(), ids);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, selectionFactory);
            }

            return new List<StandardSet>();
        }
    }
}
