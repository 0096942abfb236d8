using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the SpecComment Repository type implementation of the IRepository interface
    /// </summary>
    public sealed class SpecCommentRepository : Repository<SpecComment>
    {
        /// <summary>
        /// Initializes a new instance of the SpecCommentRepository class.
        /// </summary>
        /// <param name="databaseName">The database name used to build the database.</param>
        public SpecCommentRepository(string databaseName)
            :base(databaseName)
        {
        }

        /// <summary>
        /// GetAllFromSpecComment the specCommentID, specCommentCode, specCommentText, flags, createdBy, createdOn, lastUpdatedBy, lastUpdatedOn using the associated stored procedure. The method returns a list of SpecComment domain objects.
        /// </summary>
        public  List<SpecComment> GetAllFromSpecComment()
        {
            // The selection factory is created outside the try block so that the catch handler can
            // pass it to HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSpecCommentSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromSpecCommentFactory(), nullableIdentity);
            }
            catch (SqlException sqlException)
            {
                // HandleSqlException always throws, so the empty list below is only reached to
                // satisfy the compiler.
                this.HandleSqlException(sqlException, selectionFactory);
            }

            // This is not reached at run time, because every path through HandleSqlException ends
            // in a throw.
            return new List<SpecComment>();
        }

        /// <summary>
        /// GetSpecCommentBySpecCommentID the specCommentID, specCommentCode, specCommentText, flags, createdBy, createdOn, lastUpdatedBy, lastUpdatedOn using the associated stored procedure. The method returns a SpecComment domain object.
        /// </summary>
        /// <param name="SpecCommentIDField">The specCommentID used in the select.</param>
        public SpecComment GetSpecCommentBySpecCommentID(int SpecCommentIDField)
        {
            // Created before the try so that the catch block can use it to map a failing parameter
            // name back to a property name.
            ISelectionFactory<int> selectionFactory = new GetSpecCommentBySpecCommentIDSelectionFactory();
            try
            {
               return FindOne(selectionFactory, new GetSpecCommentBySpecCommentIDFactory(), SpecCommentIDField);
            }
            catch (SqlException sqlException)
            {
                // HandleSqlException always throws, so a database error never falls through to the
                // empty SpecComment below.
                this.HandleSqlException(sqlException, selectionFactory);
            }

            // This is only here so every code path returns a value; HandleSqlException has already
            // thrown.
            return new SpecComment();            
        }

        /// <summary>
        /// GetSpecCommentSearch the specCommentID, specCommentCode, specCommentText, flags, createdBy, createdOn, lastUpdatedBy, lastUpdatedOn using the associated stored procedure. The method returns a list of SpecComment domain objects.
        /// </summary>
        /// <param name="specCommentID">The specCommentID used in the select.</param>
        /// <param name="specCommentCode">The specCommentCode used in the select.</param>
        /// <param name="specCommentText">The specCommentText used in the select.</param>
        /// <param name="currentPage">The current page of the search.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="sortBy">The current sort.</param>
        public List<SpecComment> GetSpecCommentSearch(int? specCommentID, string specCommentCode, string specCommentText, int? currentPage, int? pageSize, String sortBy)
        {
            // The selection factory doubles as the IDbToBusinessEntityNameMapper for errors raised
            // by the search procedure.
            ISelectionFactory<GetSpecCommentSearchIdentity> selectionFactory = new GetSpecCommentSearchSelectionFactory();
            try
            {
                // Every filter, paging and sort value is passed through as given, including nulls;
                // how they are interpreted is left to the stored procedure.
                var specCommentSearchIdentity = new GetSpecCommentSearchIdentity(specCommentID,specCommentCode, specCommentText, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetSpecCommentSearchFactory(), specCommentSearchIdentity);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, selectionFactory);
            }

            return new List<SpecComment>();
        }

        /// <summary>
        /// Adds a new specComment into the repository
        /// </summary>
        /// <param name="specComment">The specComment to add.</param>
        public void Add(SpecComment specComment)
        {
            var insertFactory = new SpecCommentInsertFactory();
            try
            {
                // The call goes to the base Repository overload that takes a factory, not back to
                // this method, because the argument types differ.
                Add(insertFactory, specComment);
            }
            catch (SqlException sqlException)
            {
                // The insert factory maps a stored-procedure parameter named in a validation error
                // to the matching SpecComment property.
                this.HandleSqlException(sqlException, insertFactory);
            }
        }

        /// <summary>
        /// Removes a specComment from the repository (by its primary key).
        /// </summary>
        /// <param name="SpecCommentID">The specCommentID of the specComment to remove.</param>
        public void Remove(int SpecCommentID)
        {
            IDeleteFactory<int> deleteFactory = new SpecCommentDeleteFactory();
            try
            {
                // The call goes to the base overload that takes a delete factory and a key, not
                // back to this method.
                Remove(deleteFactory, SpecCommentID);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, deleteFactory);
            }
        }

        /// <summary>
        /// Saves a specComment from the repository. <see cref="Repository&lt;TEntity&gt;.Save(IUpdateFactory&lt;TEntity&gt;, TEntity)"/>
        /// </summary>
        /// <param name="specComment">The specComment to save.</param>
        public void Save(SpecComment specComment)
        {
            // The update factory both builds the UpdateSpecComment command and maps error
            // parameter names, so the same instance is reused in the catch block.
            var updateFactory = new SpecCommentUpdateFactory();
            try
            {
                // The call goes to the base Save overload with the factory, not back to this
                // method.
                Save(updateFactory, specComment);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, updateFactory);
            }
        }


        /// <summary>
        /// This method never returns normally. Each branch throws, which is why callers can follow
        /// it with unreachable return values.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is what SQL Server gives a RAISERROR that has a message text and
            // no message id. Any other number is treated as a plain failure.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The RAISERROR state selects the kind of error: 1 is a validation error, 2 is a
                // concurrency violation, and any other state falls through to a failure.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Validation messages are expected in the form "parameter:message", for
                        // example "specCommentCode:Required". Only the first error is read. A
                        // message with no colon makes tokens[1] throw IndexOutOfRangeException,
                        // and any further colons cut off the text after the second token.
                        string[] tokens = ex.Errors[0].Message.Split(':');
                        // The mapper throws ArgumentException when it does not know the parameter
                        // name, and that replaces the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(tokens[0]), tokens[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // This is reached for any error number other than 50000, and for state values other
            // than 1 or 2.
            throw new RepositoryFailureException(ex);
        }
    }
}
