using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository for sample pulverizer records. Every public method runs one stored procedure and
    /// turns any SqlException into a repository exception.
    /// </summary>
    public sealed class PulverizerRepository : Repository<Pulverizer>
    {
        private string databaseName;

        public PulverizerRepository( string databaseName ) : base( databaseName )
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Returns every pulverizer. The empty NullableIdentity only fills the factory's argument
        /// slot.
        /// </summary>
        public List<Pulverizer> GetAllFromPulverizer()
        {

            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromPulverizerSelectionFactory();

            try
            {
                NullableIdentity dummyNullableIdentity = new NullableIdentity();
                return Find( selectionFactory, new GetAllFromPulverizerFactory(), dummyNullableIdentity );
            }

            catch( SqlException sqlException )
            {
                HandleSqlException( sqlException, selectionFactory );
            }

            // this code should never be reached as the HandleSqlException method will throw an
            // exception appropriate for the API. I'm just returning an empty value of the return type
            // to make the code that follows compile.
            return new List<Pulverizer>();

        } 


        /// <summary>
        /// Returns the pulverizer whose ID matches, as read by GetPulverizerByPulverizerIDFactory.
        /// </summary>
        public Pulverizer GetPulverizerByPulverizerID( Int32 pulverizerIDField )
        {

            ISelectionFactory<Int32> selectionFactory = new GetPulverizerByPulverizerIDSelectionFactory();

            try
            {
                return FindOne( selectionFactory, new GetPulverizerByPulverizerIDFactory(), pulverizerIDField );
            }

            catch( SqlException sqlException )
            {
                HandleSqlException( sqlException, selectionFactory );
            }

            // this code should never be reached as the HandleSqlException method will throw an
            // exception appropriate for the API. I'm just returning an empty value of the return type
            // to make the code that follows compile.
            return new Pulverizer();

        } 

        /// <summary>
        /// After a successful insert, pulverizer.PulverizerID holds the new ID, set through
        /// PulverizerInsertFactory.SetNewID.
        /// </summary>
        public void Add( Pulverizer pulverizer )
        {
            PulverizerInsertFactory insertFactory = new PulverizerInsertFactory();

            try
            {
                Add( insertFactory, pulverizer );
            }

            catch( SqlException sqlException )
            {
                HandleSqlException( sqlException, insertFactory );
            }

        } 

        /// <summary>
        /// The delete factory also maps parameter names when the procedure reports a validation
        /// error.
        /// </summary>
        public void Remove(Int32 pulverizerID)
        {
            IDeleteFactory<Int32> deleteFactory = new PulverizerDeleteFactory();

            try
            {
                Remove( deleteFactory, pulverizerID );
            }

            catch( SqlException sqlException )
            {
                HandleSqlException( sqlException, deleteFactory );
            }

        } 

        /// <summary>
        /// A concurrency error from UpdatePulverizer surfaces as ConcurrencyViolationException.
        /// </summary>
        public void Save( Pulverizer pulverizer )
        {
            PulverizerUpdateFactory updateFactory = new PulverizerUpdateFactory();

            try
            {
                Save( updateFactory, pulverizer );
            }

            catch( SqlException sqlException )
            {
                HandleSqlException( sqlException, updateFactory );
            }

        } 


        /// <summary>
        /// Arguments are passed through unchanged. Paging and sort handling happens inside
        /// GetPulverizerSearch.
        /// </summary>
        public List<Pulverizer> GetPulverizerSearch( Boolean? active, Int32? locationID, String pulverizerName, String pulverizerDescription, Int32? currentPage, Int32? pageSize, String sortBy)
        {

            ISelectionFactory<GetPulverizerSearchIdentity> selectionFactory = new GetPulverizerSearchSelectionFactory();

            try
            {
                GetPulverizerSearchIdentity getPulverizerSearchIdentity = new GetPulverizerSearchIdentity( active, locationID, pulverizerName, pulverizerDescription, currentPage, pageSize, sortBy );
                return Find( selectionFactory, new GetPulverizerSearchFactory(), getPulverizerSearchIdentity );
            }

            catch( SqlException sqlException )
            {
                HandleSqlException( sqlException, selectionFactory );
            }

            // this code should never be reached as the HandleSqlException method will throw an
            // exception appropriate for the API. I'm just returning an empty value of the return type
            // to make the code that follows compile.
            return new List<Pulverizer>();

        } 

        /// <summary>
        /// Always throws. Error number 50000 with state 1 means validation and state 2 means
        /// concurrency; anything else becomes RepositoryFailureException.
        /// </summary>
        private void HandleSqlException( SqlException ex, IDbToBusinessEntityNameMapper mapper )
        {
            if( ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError )
            {
                switch( ex.State )
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The message must be "parameterName:text" with a name the mapper knows.
                        // With no colon, messageParts[1] throws IndexOutOfRangeException.
                        string[] messageParts = ex.Errors[0].Message.Split( new char[] { ':' } );
                        throw new RepositoryValidationException( mapper.MapDbParameterToBusinessEntityProperty( messageParts[0] ), messageParts[1], ex );
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException( ex.Message, ex );
                }
            }
            throw new RepositoryFailureException( ex );
        }
    }
}
