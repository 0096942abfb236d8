/*
 * Gives callers typed load, search, insert, update and delete operations for SpecElementLimit rows
 * by pairing each operation with a command-building factory and a row factory, then handing both
 * to the generic Repository base. Every method catches SqlException and passes it to
 * HandleSqlException along with the factory that built the failing command, and HandleSqlException
 * always throws. A user-raised validation error becomes a RepositoryValidationException naming a
 * business property, a concurrency error becomes a ConcurrencyViolationException, and anything
 * else becomes a RepositoryFailureException. The database name is given once in the constructor
 * and passed to the base.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository for SpecElementLimit aggregate
    /// </summary>
    public sealed class SpecElementLimitRepository : Repository<SpecElementLimit>
    {
        #region Constructors
        public SpecElementLimitRepository(string databaseName)
            : base(databaseName)
        {
        }
        #endregion
        
        public List<SpecElementLimit> GetAllFromSpecElementLimit()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSpecElementLimitSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();

                return this.Find(selectionFactory, new GetAllFromSpecElementLimitFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // HandleSqlException never returns, so this empty list is never handed back; the
            // return exists only because the compiler cannot see that the catch always throws.
            return new List<SpecElementLimit>();

        }

        public SpecElementLimit GetSpecElementLimitBySpecElementLimitID(int SpecElementLimitIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetSpecElementLimitBySpecElementLimitIDSelectionFactory();

			try
			{
				return this.FindOne(selectionFactory, new GetSpecElementLimitBySpecElementLimitIDFactory(), SpecElementLimitIDField, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// As above, an SqlException always leaves through HandleSqlException, so callers never
			// receive this blank entity from the catch path.
			return new SpecElementLimit();
			
		}
        
        /// <summary>
        /// All seventeen criteria are passed to the identity constructor in the same order as this
        /// method's parameters, and that identity is the only thing the search selection factory
        /// reads.
        /// </summary>
        public List<SpecElementLimit> GetSpecElementLimitSearch(int? specElementLimitID, int? specID, int? specElementID, int? specLimitTypeID, string operator1, string operand1, string operand1Type, string operatorBitwise, string operator2, string operand2, string operand2Type, int? unitID, string comment, string equation, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSpecElementLimitSearchIdentity> selectionFactory = new GetSpecElementLimitSearchSelectionFactory();

            try
            {
                GetSpecElementLimitSearchIdentity nullableIdentity = new GetSpecElementLimitSearchIdentity(specElementLimitID, specID, specElementID, specLimitTypeID, operator1, operand1, operand1Type, operatorBitwise, operator2, operand2, operand2Type, unitID, comment, equation, currentPage, pageSize, sortBy);
                return this.Find(selectionFactory, new GetSpecElementLimitSearchFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<SpecElementLimit>();
        }

           public List<SpecElementLimit> GetManySpecElementLimitByIDs(string strXMLID, string strFieldName)
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();

            try
            {
                // The procedure name travels inside the identity rather than in the factory, and
                // strXMLID and strFieldName are passed through unchanged.
                GetManyByIDSSearchIdentity manySearchIdentity = new GetManyByIDSSearchIdentity (strXMLID, strFieldName, "GetManySpecElementLimitByIDs", "");
                return this.Find(selectionFactory, new GetManySpecElementLimitByIDsFactory(), manySearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<SpecElementLimit>();
        }
    
        /// <summary>
        /// The insert factory also serves as the name mapper, so a validation error from
        /// InsertSpecElementLimit is mapped using the insert factory's camel-case names.
        /// </summary>
        public void Add(SpecElementLimit specElementLimit)
        {
            SpecElementLimitInsertFactory insertFactory = new SpecElementLimitInsertFactory();

            try
            {
                this.Add(insertFactory, specElementLimit, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(int SpecElementLimitID)
        {
            IDeleteFactory<int> deleteFactory = new SpecElementLimitDeleteFactory();

            try
            {
                this.Remove(deleteFactory, SpecElementLimitID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(SpecElementLimit specElementLimit)
        {
            SpecElementLimitUpdateFactory updateFactory = new SpecElementLimitUpdateFactory();

            try
            {
                this.Save(updateFactory, specElementLimit, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Always throws, whichever branch runs, so every caller's catch block ends here.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is split on colons: for "specID:Spec is
                        // required" the mapper turns specID into SpecID and "Spec is required"
                        // becomes the message. Text after a second colon is dropped, and a message
                        // with no colon fails before any validation exception is built.
                        string[] parsedmessage = ex.Errors[0].Message.Split(':');

                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parsedmessage[0]), parsedmessage[1], ex);
                    // A user-raised error with any other state falls out of the switch to the
                    // general failure below.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for every error that is neither a user-raised validation error nor a
            // concurrency error, with the SqlException kept as the inner cause.
            throw new RepositoryFailureException(ex);
        }
    }
}
