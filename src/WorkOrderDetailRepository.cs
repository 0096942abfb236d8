/*
 * Repository for WorkOrderDetail records that pairs each operation with its command factory and
 * passes both to the inherited Repository methods. Every public method wraps that call in a catch
 * for SqlException. The caught exception goes to HandleSqlException along with the factory acting
 * as name mapper. HandleSqlException turns it into a repository exception and always throws.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class WorkOrderDetailRepository : Repository<WorkOrderDetail>
    {
        public WorkOrderDetailRepository(string databaseName) : base(databaseName){}

#region BusinessAnalyticsMember


public List<WorkOrderDetail> GetAllFromWorkOrderDetail()
{

    // The factory is declared outside the try block so the catch block can still reach it and pass
    // it to HandleSqlException as the mapper.
    ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromWorkOrderDetailSelectionFactory();

    try
    {
        NullableIdentity nullableIdentity = new NullableIdentity();
        
        return Find(selectionFactory, new GetAllFromWorkOrderDetailFactory(), nullableIdentity, null);
    }
    catch ( SqlException ex )
    {
        this.HandleSqlException( ex, selectionFactory );
    }
    return new List<WorkOrderDetail>();
}


/// <summary>
/// The key is passed straight through as the identity for the selection factory.
/// </summary>
public WorkOrderDetail GetWorkOrderDetailByWorkOrderDetailID( int WorkOrderDetailIDField )
{

    ISelectionFactory<int> selectionFactory = new GetWorkOrderDetailByWorkOrderDetailIDSelectionFactory();

    try
    {
        return FindOne( selectionFactory, new GetWorkOrderDetailByWorkOrderDetailIDFactory(), WorkOrderDetailIDField, null);
    }
    catch ( SqlException ex )
    {
        this.HandleSqlException( ex, selectionFactory );
    }
    return new WorkOrderDetail();
}


/// <summary>
/// All filter, paging and sort arguments are bundled into one GetWorkOrderDetailSearchIdentity, in
/// the order they are declared here. Its selection factory turns that identity into the command.
/// </summary>
public List<WorkOrderDetail> GetWorkOrderDetailSearch( int? workOrderID, decimal? cost, int? currencyID, int? statusID, string belongsTo, string recordID, string description, string performedBy, bool? active, int? flags, string pONumber, int? partID, string type, decimal? pOAmount, string pOType, string affectedMethods, string taskToPerform, string assignedTo, string assignedBy, string problem, string action, string taskCategory, int? currentPage, int? pageSize, string sortBy )
{

    ISelectionFactory<GetWorkOrderDetailSearchIdentity> selectionFactory = new GetWorkOrderDetailSearchSelectionFactory();

    try
    {
        GetWorkOrderDetailSearchIdentity workOrderDetailIdentity = new GetWorkOrderDetailSearchIdentity(workOrderID,cost,currencyID,statusID,belongsTo,recordID,description,performedBy,active,flags,pONumber,partID,type,pOAmount,pOType,affectedMethods,taskToPerform,assignedTo,assignedBy,problem,action,taskCategory,currentPage,pageSize,sortBy);
        
        return Find( selectionFactory, new GetWorkOrderDetailSearchFactory(), workOrderDetailIdentity, null);
    }
    catch ( SqlException ex )
    {
        this.HandleSqlException( ex, selectionFactory );
    }
    return new List<WorkOrderDetail>();
}


#endregion BusinessAnalyticsMember
		/// <summary>
		/// WorkOrderDetailInsertFactory is used both to build the command and as the mapper for
		/// validation errors raised by the insert.
		/// </summary>
		public void Add(WorkOrderDetail workOrderDetail)
		{

            WorkOrderDetailInsertFactory insertFactory = new WorkOrderDetailInsertFactory();

            try
            {
                Add(insertFactory, workOrderDetail, null);
            }
            catch(SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
		}

		/// <summary>
		/// The delete factory takes only the key, so the entity itself is not needed to remove a
		/// row.
		/// </summary>
		public void Remove(int WorkOrderDetailID)
		{

            IDeleteFactory<int> deleteFactory = new WorkOrderDetailDeleteFactory();

            try
            {
                this.Remove(deleteFactory, WorkOrderDetailID, null);
            }
            catch(SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
		}


        /// <summary>
        /// The update command identifies the row by WorkOrderDetailID, so the entity passed in must
        /// carry its key.
        /// </summary>
        public void Save(WorkOrderDetail workOrderDetail)
        {

            WorkOrderDetailUpdateFactory updateFactory = new WorkOrderDetailUpdateFactory();

            try
            {
                this.Save(updateFactory, workOrderDetail, null);
            }
            catch(SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// The whole batch arrives as a single XML string, which is used directly as the selection
        /// identity.
        /// </summary>
        public List<WorkOrderDetail> ProcessManyWorkOrderDetailXML( string itemXML )
        {

            ISelectionFactory<string> selectionFactory = new ProcessManyWorkOrderDetailXMLSelectionFactory();

            try
            {
                return Find( selectionFactory, new ProcessManyWorkOrderDetailXMLFactory(), itemXML, null);
            }
            catch ( SqlException ex )
            {
                this.HandleSqlException( ex, selectionFactory );
            }
            return new List<WorkOrderDetail>();
        }

        /// <summary>
        /// Turns a SqlException into a repository exception and never returns normally; every path
        /// ends in a throw.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are checked for the state codes below; any other error
            // number goes straight to RepositoryFailureException.
            if(ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message must look like "parameterName:message". For
                        // example, "cost:must be positive" gives property "Cost" and the message
                        // "must be positive". Only the text between the first and second colon is
                        // kept, and a message with no colon makes sqlError[1] throw
                        // IndexOutOfRangeException.
                        string[] sqlError = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(sqlError[0]), //property name
                            sqlError[1], //error message received from the database
                            ex //wrap exception 
                            );
                    // The database message is kept, and the SqlException is wrapped as the inner
                    // exception.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    // Other states drop out of the switch and reach the generic failure below.
                    default:
                        //Throw generic repository exception
                        break;
                }
            }
            //Throw generic repository exception
            throw new RepositoryFailureException(ex);
        }
    }
}
