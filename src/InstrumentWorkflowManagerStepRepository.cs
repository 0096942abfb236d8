/*
 * Exposes the queries and the insert, delete and update operations for
 * InstrumentWorkflowManagerStep on top of the generic Repository base. Each public method creates
 * the factory for its stored procedure and passes it to the matching base method. Any SqlException
 * is routed to HandleSqlException, along with that same factory to act as the name mapper.
 * HandleSqlException turns SQL Server user-raised errors into validation or concurrency exceptions
 * and every other SqlException into RepositoryFailureException, so callers receive repository
 * exceptions instead of SqlException.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository class for InstrumentWorkflowManagerStep
    /// </summary>
    public sealed class InstrumentWorkflowManagerStepRepository : Repository<InstrumentWorkflowManagerStep>
    {
        #region Fields

        /// <summary>
        /// Keeps the database name that was also passed to the base constructor.
        /// </summary>
        private string databaseName = null;

        #endregion

        #region Constructors


	    public InstrumentWorkflowManagerStepRepository(string databaseName)
		    : base(databaseName)
	    {
            this.databaseName = databaseName;
	    }


	    #endregion

        #region Methods


	    /// <summary>
	    /// Runs the get-all query. The empty NullableIdentity carries no criteria, and the result
	    /// list is built with the get-all domain factory.
	    /// </summary>
	    public List<InstrumentWorkflowManagerStep> GetAllFromInstrumentWorkflowManagerStep()
	    {
		    ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromInstrumentWorkflowManagerStepSelectionFactory();
		    try
		    {
			    NullableIdentity input = new NullableIdentity();
			    return Find(selectionFactory, new GetAllFromInstrumentWorkflowManagerStepFactory(), input);
		    }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                HandleSqlException(sqlEx, selectionFactory);
            }
		    return new List<InstrumentWorkflowManagerStep>();
	    }


	    /// <summary>
	    /// Returns whatever FindOne builds for the given ID. The selection factory also names the
	    /// parameter in any validation error.
	    /// </summary>
	    public InstrumentWorkflowManagerStep GetInstrumentWorkflowManagerStepByInstrumentWorkflowManagerStepID(int instrumentWorkflowManagerStepIDField)
	    {
		    ISelectionFactory<int> selectionFactory = new GetInstrumentWorkflowManagerStepByInstrumentWorkflowManagerStepIDSelectionFactory();
		    try
		    {
			    return FindOne(selectionFactory, new GetInstrumentWorkflowManagerStepByInstrumentWorkflowManagerStepIDFactory(), instrumentWorkflowManagerStepIDField);
		    }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                HandleSqlException(sqlEx, selectionFactory);
            }
		    return new InstrumentWorkflowManagerStep();
	    }


	    /// <summary>
	    /// Packs every argument into one search identity, because the selection factory takes a
	    /// single input value. The argument order is passed on unchanged to the identity's
	    /// constructor.
	    /// </summary>
	    public List<InstrumentWorkflowManagerStep> GetInstrumentWorkflowManagerStepSearch(int? locationID, int? flags, int? flagsOperator, int? instrumentWorkflowManagerID, int? processStepID, int? sequenceNo, string processStepMode, string instrumentWorkflowManagerStepName, string instrumentWorkflowManagerStepDescription, int? currentPage, int? pageSize, string sortBy)
	    {
		    ISelectionFactory<GetInstrumentWorkflowManagerStepSearchIdentity> selectionFactory = new GetInstrumentWorkflowManagerStepSearchSelectionFactory();
		    try
		    {
			    GetInstrumentWorkflowManagerStepSearchIdentity input = new GetInstrumentWorkflowManagerStepSearchIdentity(locationID, flags, flagsOperator, instrumentWorkflowManagerID, processStepID, sequenceNo, processStepMode, instrumentWorkflowManagerStepName, instrumentWorkflowManagerStepDescription, currentPage, pageSize, sortBy);
			    return Find(selectionFactory, new GetInstrumentWorkflowManagerStepSearchFactory(), input);
		    }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                HandleSqlException(sqlEx, selectionFactory);
            }
		    return new List<InstrumentWorkflowManagerStep>();
	    }


	    /// <summary>
	    /// The insert factory serves both as the command builder and as the name mapper when the
	    /// database reports a validation error.
	    /// </summary>
	    public void Add(InstrumentWorkflowManagerStep instrumentWorkflowManagerStep)
	    {
		    InstrumentWorkflowManagerStepInsertFactory insertFactory = new InstrumentWorkflowManagerStepInsertFactory();
		    try
		    {
			    Add(insertFactory, instrumentWorkflowManagerStep);
		    }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                HandleSqlException(sqlEx, insertFactory);
            }
	    }


	    /// <summary>
	    /// The delete factory is passed to HandleSqlException as the name mapper, as the other
	    /// factories are.
	    /// </summary>
	    public void Remove(int instrumentWorkflowManagerStepID)
	    {
		    IDeleteFactory<int> deleteFactory = new InstrumentWorkflowManagerStepDeleteFactory();
		    try
		    {
			    Remove(deleteFactory, instrumentWorkflowManagerStepID);
		    }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                HandleSqlException(sqlEx, deleteFactory);
            }
	    }


	    /// <summary>
	    /// The update factory maps names for its full set of parameters, including the step ID.
	    /// </summary>
	    public void Save(InstrumentWorkflowManagerStep instrumentWorkflowManagerStep)
	    {
		    InstrumentWorkflowManagerStepUpdateFactory updateFactory = new InstrumentWorkflowManagerStepUpdateFactory();
		    try
		    {
			    Save(updateFactory, instrumentWorkflowManagerStep);
		    }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                HandleSqlException(sqlEx, updateFactory);
            }
	    }


	    /// <summary>
	    /// Passes the XML string unchanged as the selection input. It returns the entities built
	    /// from whatever rows the procedure returns.
	    /// </summary>
	    public List<InstrumentWorkflowManagerStep> ProcessManyInstrumentWorkflowManagerStepXML(string xml)
	    {
		    ISelectionFactory<string> selectionFactory = new ProcessManyInstrumentWorkflowManagerStepXMLSelectionFactory();
		    try
		    {
			    return Find(selectionFactory, new ProcessManyInstrumentWorkflowManagerStepXMLFactory(), xml);
		    }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                HandleSqlException(sqlEx, selectionFactory);
            }
		    return new List<InstrumentWorkflowManagerStep>();
	    }


        /// <summary>
        /// Never returns normally: every path ends in a throw. Only user-raised errors are examined
        /// further; within those, ex.State chooses between validation and concurrency handling.
        /// </summary>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Validation messages are expected in the form "parameter:text". For
                        // "sequenceNo:must be positive", the insert mapper gives "SequenceNo" and
                        // the text "must be positive". A message without a colon makes
                        // messageParts[1] throw IndexOutOfRangeException, and any text after a
                        // second colon is dropped.
                        string[] messageParts = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for any other error number, or for a user-raised error whose state matches
            // neither case, because an unmatched switch simply falls through.
            throw new RepositoryFailureException(ex);
        }

        #endregion

    }
}
