/*
 * Exposes read, insert, delete and update operations for functionality-to-permission links, each
 * by pairing a small command factory with a generic Repository base method. Every public method
 * creates a fresh factory, calls the base, and on SqlException routes the error through
 * HandleSqlException with that factory as the name mapper. As a result, database errors reach
 * callers as repository exceptions rather than as raw SqlException, while other exception types
 * pass through untouched.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class FunctionalityToPermissionRepository : Repository<FunctionalityToPermission>
    {
        // FIELDS AND CONSTANTS ////////////////////////////////////////////////

        private string databaseName;

        // CONSTRUCTORS ////////////////////////////////////////////////////////

        public FunctionalityToPermissionRepository(string databaseName) : base(databaseName) { this.databaseName = databaseName; }


        public List<FunctionalityToPermission> GetAllFromFunctionalityToPermission()
        {
            // The selection factory doubles as the error name mapper, which is why it is declared
            // outside the try where the catch block can reach it.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromFunctionalityToPermissionSelectionFactory();
            try
            {
                // This NullableIdentity carries no criteria; the all-rows selection factory does
                // not read it.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromFunctionalityToPermissionFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<FunctionalityToPermission>();
        }
        public FunctionalityToPermission GetFunctionalityToPermissionByID(int functionalityToPermissionIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetFunctionalityToPermissionByIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetFunctionalityToPermissionByIDFactory(), functionalityToPermissionIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new FunctionalityToPermission();
        }

        public List<FunctionalityToPermission> GetFunctionalityToPermissionByFunctionID(int functionID)
        {
            ISelectionFactory<int> selectionFactory = new GetFunctionalityToPermissionByFunctionIDSelectionFactory();
            try
            {
                // Each row is built with the same entity factory as the single-key lookup, so the
                // by-functionality procedure must return the column names that factory reads.
                return FindMultiple(selectionFactory, new GetFunctionalityToPermissionByIDFactory(), functionID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<FunctionalityToPermission>();
        }


        public void Add(FunctionalityToPermission functionalityToPermission)
        {
            // This one insert factory instance both builds the command and maps parameter names if
            // the insert fails validation.
            FunctionalityToPermissionInsertFactory insertFactory = new FunctionalityToPermissionInsertFactory();
            try
            {
                Add(insertFactory, functionalityToPermission);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(int functionalityToPermissionID)
        {
            IDeleteFactory<int> deleteFactory = new FunctionalityToPermissionDeleteFactory();
            try
            {
                Remove(deleteFactory, functionalityToPermissionID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(FunctionalityToPermission functionalityToPermission)
        {
            FunctionalityToPermissionUpdateFactory updateFactory = new FunctionalityToPermissionUpdateFactory();
            try
            {
                Save(updateFactory, functionalityToPermission);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        // PRIVATE METHODS /////////////////////////////////////////////////////

        #region ExceptionHandling

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised SQL errors are decoded further, and then by the error's State: a
            // validation state becomes RepositoryValidationException and a concurrency state
            // becomes ConcurrencyViolationException. Any other number or state falls through to
            // RepositoryFailureException, so this method throws on every path.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // in order to determine which  input parameter caused the validation exception,
                            // we have to parse the error message
                            string[] values = ex.Errors[0].Message.Split(':');
                            // The first error's message is read as name:text; for createdBy:value
                            // too long, the mapper turns createdBy into CreatedBy and the
                            // exception carries value too long. Text after a second colon is
                            // dropped, and a name the mapper does not know makes it throw
                            // ArgumentException before the validation exception is built.
                            string dbParameter = values[0];
                            string validationExceptionMessage = values[1];
                            throw new RepositoryValidationException(
                                mapper.MapDbParameterToBusinessEntityProperty(dbParameter),
                                validationExceptionMessage,
                                ex);
                        }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // The original SqlException is kept as the inner exception here and in the
                        // other two outcomes.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // everything failed, so we just throw a RepositoryFailureException
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }



}
