/*
 * Repository for StandardCRM entities, covering list-all, lookup by ID, filtered and paged
 * searches, and insert, delete and update. Every public method follows one pattern. It creates the
 * factory that builds the stored-procedure command and calls the inherited Repository method
 * inside a try block. It then hands any SqlException, together with that same factory, to
 * HandleSqlException, which always throws. Because the factory doubles as the parameter-name
 * mapper, it is created before the try so the catch block can reach it.
 */
using System;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class StandardCRMRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.StandardCRM>
    {
	    private string databaseName;

	    public StandardCRMRepository(string databaseName) : base(databaseName) 
		{
			this.databaseName = databaseName;
		}
        
        /// <summary>
        /// Gets all StandardCRM records.
        /// </summary>
        /// <returns>List of StandardCRM</returns>
        public List<StandardCRM> GetAllFromStandardCRM()
        {
		    var selectionFactory = new GetAllFromStandardCRMSelectionFactory();
			try
			{
			    // The caller supplies no criteria, so a NullableIdentity is passed as the
			    // selection argument.
			    return Find(selectionFactory, new GetAllFromStandardCRMFactory(),new NullableIdentity());
			}
			catch(System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
            // This line is never reached after a caught exception, since HandleSqlException throws
            // on every path. The return only satisfies C#'s rule that every code path returns a
            // value.
            return new List<StandardCRM>();
		}
        
        /// <summary>
        /// Finds the StandardCRM by StandardCRMId.
        /// </summary>
        /// <returns>StandardCRM</returns>
        public StandardCRM GetStandardCRMByStandardCRMID(int standardCRMIDField)
        {
		    var selectionFactory = new GetStandardCRMByStandardCRMIDSelectionFactory();
			try
			{
			    // FindOne is given the row factory GetStandardCRMByStandardCRMIDFactory, which
			    // fills an entity from one row by column name.
			    return FindOne(selectionFactory, new GetStandardCRMByStandardCRMIDFactory(), standardCRMIDField);
			}
			catch(System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
            return new StandardCRM();
		}
        
        /// <summary>
        /// Finds the StandardCRM by Element, Digest and StandardId.
        /// </summary>
        /// <returns>List of StandardCRM</returns>
        public List<StandardCRM> GetStandardCRMByElementbyDigestByStandardID(string elements, string digests, string StandardIDs, string locationIds)
        {
		    var selectionFactory = new GetStandardCRMByElementbyDigestByStandardIDSelectionFactory();
			try
			{
			    // elements, digests, StandardIDs and locationIds are plain strings, handed to the
			    // identity unchanged and in that order.
			    var parameter = new GetStandardCRMByElementbyDigestByStandardIDIdentity(elements,digests,StandardIDs, locationIds);
			    return Find(selectionFactory, new GetStandardCRMByElementbyDigestByStandardIDFactory(), parameter);
			}
			catch(System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
            return new List<StandardCRM>();
		}
        
        /// <summary>
        /// Finds the StandardCRM by Digest and StandardId.
        /// </summary>
        /// <returns>List of StandardCRM</returns>
        public List<StandardCRM> GetStandardCRMByDigestByStandardID(string digests, string StandardIDs, string locationIds)
        {
		    var selectionFactory = new GetStandardCRMByDigestByStandardIDSelectionFactory();
			try
			{
			    var parameter = new GetStandardCRMByDigestByStandardIDIdentity(digests,StandardIDs, locationIds);
			    return Find(selectionFactory, new GetStandardCRMByDigestByStandardIDFactory(), parameter);
			}
			catch(System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
            return new List<StandardCRM>();
		}
        
        #region Data Manipulation methods
        /// <summary>
        /// This one-argument overload calls the inherited Add(factory, entity), and that
        /// two-argument call resolves to the base method, not back to this one.
        /// StandardCRMInsertFactory also supplies SetNewID for the generated key.
        /// </summary>
        public void Add(StandardCRM standardCRM)
        {
            var InsertFactory = new StandardCRMInsertFactory();
            try
            {
                Add(InsertFactory, standardCRM);
            }
            catch(System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, InsertFactory);
            }
        }
        

        /// <summary>
        /// Calls the inherited two-argument Remove with StandardCRMDeleteFactory, which also maps
        /// parameter names for validation errors.
        /// </summary>
        public void Remove(int standardCRMID)
        {
			var deleteFactory=new StandardCRMDeleteFactory();
			try
            {
                Remove(deleteFactory, standardCRMID);
            }
            catch(System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Same shape as Add and Remove, with StandardCRMUpdateFactory serving both as the command
        /// builder and as the name mapper.
        /// </summary>
        public void Save(StandardCRM standardCRM)
        {
			var updateFactory = new StandardCRMUpdateFactory();
            try
            {
                Save(updateFactory, standardCRM);
            }
            catch(System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        #endregion

        /// <summary>
        /// Copies the seven criteria into a GetStandardCRMSearchIdentity in the same order as the
        /// parameters. GetStandardCRMSearchSelectionFactory then turns them into stored-procedure
        /// parameters.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.StandardCRM> GetStandardCRMSearch(int? standardId, string digestCode, string elementSymbol,
                                                                                              int? currentPage, int? pageSize, string sortBy, int? locationID)
        {
            var selectionFactory = new GetStandardCRMSearchSelectionFactory();
            try
            {
                var parameter = new GetStandardCRMSearchIdentity(standardId, digestCode, elementSymbol, currentPage, pageSize, sortBy, locationID);
                return Find(selectionFactory, new GetStandardCRMSearchFactory(), parameter);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // This fallback is null rather than an empty list. It is unreachable after a catch
            // because HandleSqlException always throws.
            return null;
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.StandardCRM> GetStandardCRMByManyDigest(string digests, string locationIds)
        {
            var selectionFactory = new GetStandardCRMByManyDigestSelectionFactory();
            try
            {
                var identity = new GetStandardCRMByManyDigestIdentity(digests, locationIds);
                return Find(selectionFactory, new GetStandardCRMByManyDigestFactory(), identity);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<StandardCRM>();
        }
        
        /// <summary>
        /// Handles the SqlException.
        /// </summary>
        /// <param name="ex">The SqlException</param>
        /// <param name="mapper">The parameter to business entity property mapper.</param>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only SqlUserRaisedError numbers are examined by state. ValidationError becomes
            // RepositoryValidationException and ConcurrencyViolationError becomes
            // ConcurrencyViolationException. Every other number or state falls through to
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // For example, a first message "meanValue:must be numeric" gives the
                        // tokens "meanValue" and "must be numeric". With the insert factory as
                        // mapper, the exception then names the property MeanValue. A name the
                        // mapper lacks throws ArgumentException instead.
                        var tokens = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(tokens[0]), tokens[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);        
        }
    }
}
