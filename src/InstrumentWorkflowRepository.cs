/*
 * Gives callers list, lookup, search, add, remove and save operations for instrument workflows.
 * Each public method creates the factory for its stored procedure and passes it to a base
 * Repository method. Any SqlException goes to HandleSqlException, which throws on every path, so a
 * database error always reaches the caller as an exception, never as an empty result. The returns
 * after each catch exist only because the compiler cannot see that the handler never returns.
 * Other exception types pass through untouched.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class InstrumentWorkflowRepository : Repository<InstrumentWorkflow>
	{
        private string databaseName;
        public InstrumentWorkflowRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }
        public List<InstrumentWorkflow> GetAllFromInstrumentWorkflow()
        {
            ISelectionFactory<NullableIdentity> getAllFromInstrumentWorkflowSelectionFactory = new GetAllFromInstrumentWorkflowSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return this.Find<NullableIdentity>(getAllFromInstrumentWorkflowSelectionFactory, new GetAllFromInstrumentWorkflowFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                // The selection factory doubles as the name mapper, so a validation error can be
                // translated into a property name.
                HandleSqlException(ex, getAllFromInstrumentWorkflowSelectionFactory);
            }
            return new List<InstrumentWorkflow>();
        }
        public InstrumentWorkflow GetInstrumentWorkflowByInstrumentWorkFlowID(int instrumentWorkFlowIDField)
        {
            ISelectionFactory<int> getInstrumentWorkflowByInstrumentWorkFlowIDSelectionFactory = new GetInstrumentWorkflowByInstrumentWorkFlowIDSelectionFactory();
            try
            {
                // When no row matches, the outcome is whatever the base FindOne does, because this
                // method adds no handling for that case.
                return this.FindOne<int>(getInstrumentWorkflowByInstrumentWorkFlowIDSelectionFactory, new GetInstrumentWorkflowByInstrumentWorkFlowIDFactory(), instrumentWorkFlowIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getInstrumentWorkflowByInstrumentWorkFlowIDSelectionFactory);
            }
            return new InstrumentWorkflow();
        }
        public List<InstrumentWorkflow> GetInstrumentWorkflowSearch(int? locationID, int? flags, int? flagsOperator, int? instrumentWorkflowManagerID, int? instrumentID, int? fileParserID, string instrumentWorkflowDescription, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetInstrumentWorkflowSearchIdentity> getInstrumentWorkflowSearchSelectionFactory = new GetInstrumentWorkflowSearchSelectionFactory();
            try
            {
                // Arguments are passed positionally, in the same order as this method's
                // parameters.
                GetInstrumentWorkflowSearchIdentity getInstrumentWorkflowSearchIdentity = new GetInstrumentWorkflowSearchIdentity(
                    locationID, 
                    flags, 
                    flagsOperator, 
                    instrumentWorkflowManagerID, 
                    instrumentID, 
                    fileParserID, 
                    instrumentWorkflowDescription, 
                    active, 
                    currentPage, 
                    pageSize, 
                    sortBy);
                return this.Find<GetInstrumentWorkflowSearchIdentity>(getInstrumentWorkflowSearchSelectionFactory, new GetInstrumentWorkflowSearchFactory(), getInstrumentWorkflowSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getInstrumentWorkflowSearchSelectionFactory);
            }
            return new List<InstrumentWorkflow>();
        }
        public void Add(InstrumentWorkflow instrumentWorkflow)
        {
            InstrumentWorkflowInsertFactory add = new InstrumentWorkflowInsertFactory();
            try
            {
                // This resolves to the inherited two-argument Add, not to this one-argument
                // method, so it does not recurse; Save below works the same way.
                Add(add, instrumentWorkflow);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, add);
            }
        }
        public void Remove(int instrumentWorkFlowID)
        {
            IDeleteFactory<int> remove = new InstrumentWorkflowDeleteFactory();
            try
            {
                // The explicit type argument selects the inherited generic Remove rather than this
                // method.
                this.Remove<int>(remove, instrumentWorkFlowID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, remove);
            }
        }
        public void Save(InstrumentWorkflow instrumentWorkflow)
        {
            InstrumentWorkflowUpdateFactory save = new InstrumentWorkflowUpdateFactory();
            try
            {
                Save(save, instrumentWorkflow);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, save);
            }
        }
        /// <summary>
        /// Turns a SqlException into a repository exception and never returns normally. Only errors
        /// raised by the procedure itself, recognised by ex.Number, are examined further, and their
        /// State selects validation or concurrency handling; everything else, other states
        /// included, ends as RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error's message is used, in the form "name:text". For
                        // example, "locationID:Required" splits into "locationID" and "Required",
                        // and with the insert factory as mapper the exception names "LocationID".
                        // Text after a second colon is dropped, and a message with no colon makes
                        // values[1] throw IndexOutOfRangeException.
                        var values = ex.Errors[0].Message.Split(new char[] { ':' });
                        // If the mapper does not know the name, its ArgumentException is thrown
                        // instead of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(values[0]), values[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
