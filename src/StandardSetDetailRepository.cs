/*
 * Reads and writes StandardSetDetail records through the generic Repository base class. Each
 * public method picks a factory that builds the stored procedure command and, for reads, one that
 * maps rows to entities. It then calls the base Find, FindOne, Add, Remove or Save. Any
 * SqlException goes to HandleSqlException together with that factory, which is used to turn
 * procedure parameter names in validation errors into property names.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;
    public sealed class StandardSetDetailRepository : Repository<StandardSetDetail>
    {
        private string databaseName;

        /// <summary>
        /// Class constructor which initializes the database name.
        /// </summary>
        /// <param name="databaseName">The name of the database as specified in configuration.</param>
        public StandardSetDetailRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }
#region StandardSetDetail Domain specific methods.
               /// <summary>
               /// Passes an empty NullableIdentity because the all-rows query needs no key.
               /// </summary>
               public List<StandardSetDetail> GetAllFromStandardSetDetail()
                {
                    ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromStandardSetDetailSelectionFactory();

                    try
                    {
                         NullableIdentity nullablePrimaryKey = new NullableIdentity();
                         return this.Find<NullableIdentity>(selectionFactory, new GetAllFromStandardSetDetailFactory(), nullablePrimaryKey);
                     }
                    catch (SqlException e)
                    {
                        // HandleSqlException always throws, so this catch never reaches the return
                        // below. That return only satisfies the compiler.
                        this.HandleSqlException(e, selectionFactory);
                    }

                    return new List<StandardSetDetail>();
                } 
               /// <summary>
               /// Filters by parent set ID but reuses the all-rows row mapper, so this query's rows
               /// must carry the columns that mapper reads.
               /// </summary>
               public List<StandardSetDetail> GetStandardSetDetailByStandardSetID(int standardSetID)
                {
                    ISelectionFactory<int> selectionFactory = new GetStandardSetDetailByStandardSetIDSelectionFactory();
                    try
                    {
                        return this.Find<int>(selectionFactory, new GetAllFromStandardSetDetailFactory(), standardSetID);
                    }
                    catch (SqlException e)
                    {
                        this.HandleSqlException(e, selectionFactory);
                    }

                    return new List<StandardSetDetail>();
                }
                                public List<StandardSetDetail> GetManyStandardSetDetailByIDs(string strXMLID, string strFieldName)
                {
                    ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
                    try
                    {
                        // The identity carries the ID list, the field name and the procedure name
                        // GetManyStandardSetDetailByIDs, with an empty string as the fourth
                        // argument. The procedure name travels in the identity, not in the
                        // selection factory.
                        GetManyByIDSSearchIdentity getMayID = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManyStandardSetDetailByIDs", "");
                        return this.Find<GetManyByIDSSearchIdentity>(selectionFactory, new GetManyStandardSetDetailByIDsFactory(), getMayID);
                    }
                    catch (SqlException e)
                    {
                        this.HandleSqlException(e, selectionFactory);
                    }

                    return new List<StandardSetDetail>();
                }
        /// <summary>
        /// The FindOne result is returned directly. The trailing return is reached from no path,
        /// since the catch always throws.
        /// </summary>
        public StandardSetDetail GetStandardSetDetailByStandardSetDetailID(int standardSetDetailIDField)
                {
                    ISelectionFactory<int> selectionFactory = new GetStandardSetDetailByStandardSetDetailIDSelectionFactory();
                    try
                    {
                        return this.FindOne<int>(selectionFactory, new GetStandardSetDetailByStandardSetDetailIDFactory(), standardSetDetailIDField);
                    }
                    catch (SqlException e)
                    {
                        this.HandleSqlException(e, selectionFactory);
                    }

                    return new StandardSetDetail();
                }
#endregion
        /// <summary>
        /// Method to add a StandardSetDetail to the database.
        /// </summary>
        /// <param name="standardSetDetail">The standardSetDetail to add.</param>
        public void Add(StandardSetDetail standardSetDetail)
        {
            StandardSetDetailInsertFactory factory = new StandardSetDetailInsertFactory();

            try
            {
                this.Add(factory, standardSetDetail);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, factory);
            }
        }     
        /// <summary>
        /// Method to remove the standardSetDetail.
        /// </summary>
        /// <param name="standardSetDetailID">The primary key value of the standardSetDetail that needs to be removed.</param>
        public void Remove(int standardSetDetailID)
        {
            IDeleteFactory<int> factory = new StandardSetDetailDeleteFactory();

            try
            {
                this.Remove<int>(factory, standardSetDetailID);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, factory);
            }
        }
         #region Extended Capabilities
        /// <summary>
        /// Method to remove the standardSetDetail.
        /// </summary>
        /// <param name="standardID">The primary key(as part of composite key) value of the standardSetDetail that needs to be removed.</param>
         /// <param name="standardSetID">The primary key(as part of composite key) value of the standardSetDetail that needs to be removed.</param>
        public void Remove(int standardID, int standardSetID)
        {
            // Deletes by the pair of standard ID and set ID, using a separate delete factory whose
            // identity bundles both values.
            IDeleteFactory<DeleteStandardSetDetailIdentity> factory = new StandardSetDetailDeleteFactoryExtended();

            try
            {
                DeleteStandardSetDetailIdentity IDs = new DeleteStandardSetDetailIdentity(standardID, standardSetID);
                this.Remove<DeleteStandardSetDetailIdentity>(factory, IDs);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, factory);
            }
        }
        #endregion
        /// <summary>
        /// Method to save the standardSetDetail.
        /// </summary>
        /// <param name="standardSetDetail">The standardSetDetail that has to be saved.</param>
        public void Save(StandardSetDetail standardSetDetail)
        {
            StandardSetDetailUpdateFactory factory = new StandardSetDetailUpdateFactory();

            try
            {
                this.Save(factory, standardSetDetail);
            }
            catch (SqlException e)
            {
                this.HandleSqlException(e, factory);
            }
        }    
        /// <summary>
        /// Turns a SqlException into a repository exception and never returns normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are inspected further. All other SQL errors, and user-raised
            // ones with an unrecognised state, fall through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message must have the form parameter:text. For example,
                        // "standardSetDetailName:Name is required" gives standardSetDetailName,
                        // passed through the mapper, and "Name is required" as the text. A message
                        // with no colon makes messageTokens[1] throw IndexOutOfRangeException, and
                        // any text after a second colon is dropped.
                        string[] messageTokens = ex.Errors[0].Message.Split(':');

                        throw new RepositoryValidationException(
                                    mapper.MapDbParameterToBusinessEntityProperty(messageTokens[0]),
                                    messageTokens[1],
                                    ex);

                    // Concurrency violations keep the SQL message and wrap the original exception.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }

    }
}
