/*
 * Serves as the public entry point for reading and writing control limit sets. Each method builds
 * the matching selection, insert, update or delete factory, hands it to the generic base
 * Repository, and routes any SqlException through HandleSqlException. That handler turns
 * user-raised SQL errors into validation or concurrency exceptions, using the same factory to map
 * the offending parameter name to an entity property. Every other SQL error is wrapped in
 * RepositoryFailureException. Other exception types are not caught and pass through unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ControlLimitSetRepository : Repository<ControlLimitSet>
    {
        public ControlLimitSetRepository(string databaseName) : base(databaseName) { }
        
        
        public System.Collections.Generic.List<ControlLimitSet> GetAllFromControlLimitSet()
        {
            // The factory is created before the try so that the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromControlLimitSetSelectionFactory();
            try
            {
                // The all-rows query takes no real argument; an empty NullableIdentity fills the
                // identity argument that Find takes.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromControlLimitSetFactory(), nullableIdentity, null);
            }
            catch (System.Data.SqlClient.SqlException exception)
            {
                // HandleSqlException throws on every path, so control never continues past this
                // catch.
                HandleSqlException(exception, selectionFactory);
            }
            // This return exists because the compiler cannot see that HandleSqlException always
            // throws; the catch above never falls through to it.
            return new System.Collections.Generic.List<ControlLimitSet>();
        }

        public ControlLimitSet GetControlLimitSetByControlLimitSetID(Int64 ControlLimitSetIDField)
        {
            ISelectionFactory<Int64> selectionFactory = new GetControlLimitSetByControlLimitSetIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetControlLimitSetByControlLimitSetIDFactory(), ControlLimitSetIDField, null);
            }
            catch (System.Data.SqlClient.SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new ControlLimitSet();
        }

        /// <summary>
        /// Every filter is nullable or a reference. All fifteen arguments are packed in the same
        /// order into one GetControlLimitSetSearchIdentity and sent as a single search, with
        /// currentPage, pageSize and sortBy travelling alongside the filters.
        /// </summary>
        public System.Collections.Generic.List<ControlLimitSet> GetControlLimitSetSearch(System.Int64? controlLimitSetID,System.Int64? chartID,System.Int64? chartDataID,System.Int32? chartTypeID,System.String description,System.Int64? statisticalAnalysisID,System.Int32? sequence,System.Int32? groupID,System.Int16? divisionID,System.Int32? locationID,System.Boolean? active,System.Int32? flags,System.Int32? currentPage,System.Int32? pageSize,System.String sortBy)
        {
            ISelectionFactory<GetControlLimitSetSearchIdentity> selectionFactory = new GetControlLimitSetSearchSelectionFactory();
            try
            {
                GetControlLimitSetSearchIdentity getControlLimitSetSearchIdentity = new GetControlLimitSetSearchIdentity(controlLimitSetID,chartID,chartDataID,chartTypeID,description,statisticalAnalysisID,sequence,groupID,divisionID,locationID,active,flags,currentPage,pageSize,sortBy);
                return Find(selectionFactory, new GetControlLimitSetSearchFactory(), getControlLimitSetSearchIdentity, null);
            }
            catch (System.Data.SqlClient.SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new System.Collections.Generic.List<ControlLimitSet>();
        }


        /// <summary>
        /// The insert factory serves as both the command builder and the error-name mapper. Its
        /// mapper covers every insert parameter, including the output key.
        /// </summary>
        public void Add(ControlLimitSet controlLimitSet)
        {
            ControlLimitSetInsertFactory insertFactory = new ControlLimitSetInsertFactory();

            try
            {
                Add(insertFactory, controlLimitSet, null);
            }
            catch (System.Data.SqlClient.SqlException exception)
            {
                HandleSqlException(exception, insertFactory);
            }
        }
        
        /// <summary>
        /// A delete validation error must name "ControlLimitSetID" exactly, because that is the
        /// only name the delete factory maps.
        /// </summary>
        public void Remove(Int64 ControlLimitSetID)
        {
            IDeleteFactory<Int64> deleteFactory = new ControlLimitSetDeleteFactory();
            try
            {
                Remove(deleteFactory, ControlLimitSetID, null);
            }
            catch (System.Data.SqlClient.SqlException exception)
            {
                HandleSqlException(exception, deleteFactory);
            }
        }

        /// <summary>
        /// The update factory sends every property, including the key, and maps the same sixteen
        /// names as the insert factory.
        /// </summary>
        public void Save(ControlLimitSet controlLimitSet)
        {
            ControlLimitSetUpdateFactory updateFactory = new ControlLimitSetUpdateFactory();
            try
            {
                Save(updateFactory, controlLimitSet, null);
            }
            catch (System.Data.SqlClient.SqlException exception)
            {
                HandleSqlException(exception, updateFactory);
            }
        }

        /// <summary>
        /// The XML string is passed unchanged as the selection argument, and the rows the base Find
        /// builds from the result are returned.
        /// </summary>
        public System.Collections.Generic.List<ControlLimitSet> ProcessManyControlLimitSetXML(System.String itemXML)
        {
            ISelectionFactory<System.String> selectionFactory = new ProcessManyControlLimitSetXMLSelectionFactory();
            try
            {
                return Find(selectionFactory, new ProcessManyControlLimitSetXMLFactory(), itemXML, null);
            }
            catch (System.Data.SqlClient.SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new System.Collections.Generic.List<ControlLimitSet>();
        }

        
        
        
        /// <summary>
        /// Maps SQL errors raised by the procedures to repository exceptions; it never returns
        /// normally.
        /// </summary>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Check for custom exceptions
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Check for validation exception
                switch (ex.State)
                {
                    // A validation error carries its first error message as "parameter:text". For
                    // example, "description:Too long" becomes a RepositoryValidationException for
                    // property Description with the text "Too long". Only the first two
                    // colon-separated pieces are used.
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] args = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(args[0]), args[1], ex);
                    // Concurrency errors keep the SQL message unchanged and wrap the original
                    // exception.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    // Any other state of a user-raised error becomes a generic
                    // RepositoryFailureException wrapping the original, as does any other error
                    // number below.
                    default:
                        throw new RepositoryFailureException(ex);
                }
            }
            throw new RepositoryFailureException(ex);            
        }

        
    }
}
