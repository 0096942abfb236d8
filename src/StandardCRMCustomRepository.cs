/*
 * Repository for StandardCRMCustom results, with lookups by element and by standard ID, each
 * narrowed by a location ID. Each lookup packs its arguments into an identity object. It then runs
 * the inherited Find with two factories, one that builds the command and one that builds entities
 * from rows. Any SqlException goes to HandleSqlException, which rethrows it as a repository
 * exception.
 */
using System;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class StandardCRMCustomRepository : Repository<StandardCRMCustom>
    {
        private string databaseName;

        public StandardCRMCustomRepository(string databaseName) : base(databaseName) 
		{
			this.databaseName = databaseName;
		}
        
        /// <summary>
        /// Finds the StandardCRM by element.
        /// </summary>
        public List<StandardCRMCustom> GetStandardCRMByElement(string element, int locationID)
        {
            // The factory is created outside the try block so the catch block can pass the same
            // object to HandleSqlException as the name mapper.
            var selectionFactory = new GetStandardCRMByElementSelectionFactory();
            try
            {

                var parameter = new GetStandardCRMByElementIdentity(element, locationID);
                return Find(selectionFactory, new GetStandardCRMByElementFactory(), parameter);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // HandleSqlException throws on every path, so this empty list is never returned after
            // a caught SqlException. The statement is there because C# requires every path of the
            // method to return a value.
            return new List<StandardCRMCustom>();
        }

        /// <summary>
        /// Finds the StandardCRM by standardid.
        /// </summary>
        public List<StandardCRMCustom> GetStandardCRMByStandardId(int standardid, string element, int locationID)
        {
            var selectionFactory = new GetStandardCRMByStandardIdSelectionFactory();
            try
            {

                var parameter = new GetStandardCRMByStandardIdIdentity(standardid, element, locationID);
                return Find(selectionFactory, new GetStandardCRMByStandardIdFactory(), parameter);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<StandardCRMCustom>();
        }


        /// <summary>
        /// Handles the SqlException.
        /// </summary>
        /// <param name="ex">The SqlException</param>
        /// <param name="mapper">The parameter to business entity property mapper.</param>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only SqlUserRaisedError numbers are examined further, and for those the error state
            // picks the exception type. Any other number, or a state matching neither case, ends
            // in RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is expected in the form name:text. For example,
                        // "digestCode:is required" splits into the parameter name, which the
                        // mapper translates, and the text "is required". Anything after a second
                        // colon is dropped.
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
