/*
 * Exposes digest reads, inserts, deletes, updates and paged searches over a named database. Each
 * operation pairs a factory with the generic Find, FindOne, Add, Remove or Save of the base
 * Repository. Every public method creates its factory before the try, so the same instance can be
 * passed to HandleSqlException as the parameter-name mapper. HandleSqlException throws on every
 * path, so an SqlException caught here always leaves as a repository exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides a set of methods for performing data operations against SQL Server.
    /// </summary>
    public sealed class DigestRepository : Repository<Digest>
    {
        // The name of the database these repo's operations work against
        private string databaseName;

        /// <summary>
        /// The name goes both to the base constructor and to the field.
        /// </summary>
        public DigestRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        public List<Digest> GetAllFromDigest()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromDigestSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                // NullableIdentity is constructed with no arguments; the query to run is chosen by
                // the selection factory.
                return Find(selectionFactory, new GetAllFromDigestFactory(), identity);
            }
            catch (SqlException sql)
            {
                HandleSqlException(sql, selectionFactory);
            }
            // Reached only if HandleSqlException returned, which it never does. The empty list
            // satisfies the compiler's need for a return on every path; the same holds for the
            // returns after the other catch blocks.
            return new List<Digest>();
        }

        public Digest GetDigestByDigestCode(string digestCodeField)
        {
            ISelectionFactory<string> selectionFactory = new GetDigestByDigestCodeSelectionFactory();

            try
            {
                return FindOne(selectionFactory, new GetDigestByDigestCodeFactory(), digestCodeField);
            }
            catch (SqlException sql)
            {
                HandleSqlException(sql, selectionFactory);
            }
            return new Digest();
        }


        public void Add(Digest digest)
        {
            DigestInsertFactory insertFactory = new DigestInsertFactory();
            try
            {
                base.Add(insertFactory, digest);
            }
            catch (SqlException sql)
            {
                HandleSqlException(sql, insertFactory);
            }
        }

        public void Remove(string digestCode, int locationID)
        {
            IDeleteFactory<DigestDeleteIdentity> deleteFactory = new DigestDeleteFactory();
            // The code and location ID together identify the row to delete; DigestDeleteFactory
            // turns them into the digestCode and locationID parameters.
            DigestDeleteIdentity digestDeleteIdentity = new DigestDeleteIdentity(digestCode, locationID);

            try
            {
                base.Remove(deleteFactory, digestDeleteIdentity);
            }
            catch (SqlException sql)
            {
                HandleSqlException(sql, deleteFactory);
            }
        }

        public void Save(Digest digest)
        {
            DigestUpdateFactory updateFactory = new DigestUpdateFactory();
            try
            {
                base.Save(updateFactory, digest);
            }
            catch (SqlException sql)
            {
                HandleSqlException(sql, updateFactory);
            }
        }

        /// <summary>
        /// Handles a SQL Exception
        /// </summary>
        /// <param name="ex">SQL Exception</param>
        /// <param name="mapper">Assoiated DB Factory used</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // the PROC state indicates what kind of business rule violation it might be
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // A state matching neither case leaves the switch and reaches the generic
                // RepositoryFailureException below.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is split on colons and read as parameter:text.
                        // For example, catchWeight:must be positive becomes a
                        // RepositoryValidationException on CatchWeight with text must be positive.
                        // Anything after a second colon is not included in the text.
                        string[] parts = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // if none of the above, throw a generic error
            throw new RepositoryFailureException(ex);
        }

        public List<Digest> GetDigestSearch(bool? active, int? locationID, string digestTypeName, string digestCode, int? digestTypeID, short? divisionID, string asMethod, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetDigestSearchIdentity> selectionFactory = new GetDigestSearchSelectionFactory();

            try
            {
                GetDigestSearchIdentity identity = new GetDigestSearchIdentity(active, locationID, digestTypeName, digestCode, digestTypeID, divisionID, asMethod, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetDigestSearchFactory(), identity);
            }
            catch (SqlException sql)
            {
                // Search errors use the selection factory as the mapper, so names are translated
                // by its mapping, not the insert or update one.
                HandleSqlException(sql, selectionFactory);
            }
            return new List<Digest>();
        }
    }
}
