/*
 * Exposes the WorkCenterType stored procedure operations over a named database: fetching all
 * types, fetching one by ID, paged search, insert, delete, update, and a batch call that takes
 * XML. Each public method creates the command factory for its procedure and hands it to the
 * matching inherited helper: Find, FindOne, Add, Remove or Save. Read methods also pass a row
 * mapper, and write methods pass the entity or ID. On a SqlException, the method passes that same
 * factory to HandleSqlException. That factory also serves as the name mapper, so validation errors
 * come back naming entity properties instead of procedure parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    public sealed class WorkCenterTypeRepository : Repository<WorkCenterType>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkCenterTypeRepository"/> class.
        /// </summary>
        /// <param name="databaseName">The database name.</param>
        public WorkCenterTypeRepository(string databaseName) : base(databaseName)
        {
        }


        public List<WorkCenterType> GetAllFromWorkCenterType()
        {
            // The factory is declared before the try so the catch block can pass it to
            // HandleSqlException as its parameter-name mapper; every method below follows the same
            // pattern.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromWorkCenterTypeSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // The selection factory builds its command without reading the identity, so an
                // empty NullableIdentity is enough here.
                return Find<NullableIdentity>(factory, new GetAllFromWorkCenterTypeFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            // The return is still needed because the compiler cannot tell that the call in the
            // catch block throws, and a method with a return type must return on every path.
            return new List<WorkCenterType>(); //Will never be executed, HandleSqlException always throws exception
        }

        public WorkCenterType GetWorkCenterTypeByWorkCenterTypeID(int WorkCenterTypeIDField)
        {
            ISelectionFactory<int> factory = new GetWorkCenterTypeByWorkCenterTypeIDSelectionFactory();
            try
            {
                 return FindOne<int>(factory, new GetWorkCenterTypeByWorkCenterTypeIDFactory(), WorkCenterTypeIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new WorkCenterType(); //Will never be executed, HandleSqlException always throws exception
        }

        public List<WorkCenterType> GetWorkCenterTypeSearch(int? workCenterTypeID, string workCenterTypeName, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetWorkCenterTypeSearchIdentity> factory = new GetWorkCenterTypeSearchSelectionFactory();
            try
            {
                // Every search criterion is passed through unchanged, including nulls, and each
                // becomes one parameter of the search procedure.
                GetWorkCenterTypeSearchIdentity identity = new GetWorkCenterTypeSearchIdentity(workCenterTypeID, workCenterTypeName, locationID, currentPage, pageSize, sortBy);
                return Find<GetWorkCenterTypeSearchIdentity>(factory, new GetWorkCenterTypeSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<WorkCenterType>(); //Will never be executed, HandleSqlException always throws exception
        }



        /// <summary>
        /// Adds the specified WorkCenterType.
        /// </summary>
        /// <param name="workCenterType">The WorkCenterType.</param>
        public void Add(WorkCenterType workCenterType)
        {
           
               // The concrete insert factory type is used, so the same object serves both as the
               // insert factory and as the mapper for error handling.
               WorkCenterTypeInsertFactory factory = new WorkCenterTypeInsertFactory();
            
            try
            {
                Add(factory, workCenterType);
      }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        /// <summary>
        /// Removes the specified WorkCenterType.
        /// </summary>
        /// <param name="WorkCenterTypeID">The work center type ID.</param>
        public void Remove(int WorkCenterTypeID)
        {
           
                IDeleteFactory<int> factory = new WorkCenterTypeDeleteFactory();
            
            try
            {
                Remove<int>(factory, WorkCenterTypeID);
      }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        /// <summary>
        /// Saves the specified WorkCenterType.
        /// </summary>
        /// <param name="workCenterType">The WorkCenterType.</param>
        public void Save(WorkCenterType workCenterType)
        {
           
                WorkCenterTypeUpdateFactory factory = new WorkCenterTypeUpdateFactory();
            
            try
            {
                Save(factory, workCenterType);
      }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }


        public List<WorkCenterType> ProcessManyWorkCenterTypeXML(string itemXML)
        {
            ISelectionFactory<string> factory = new ProcessManyWorkCenterTypeXMLSelectionFactory();
            try
            {
                 return Find<string>(factory, new ProcessManyWorkCenterTypeXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<WorkCenterType>(); //Will never be executed, HandleSqlException always throws exception
        }

        /// <summary>
        /// Handles the SQL exception.
        /// </summary>
        /// <param name="ex">The SqlException to handle.</param>
        /// <param name="mapper">An object that maps database parameters to business entities.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised by a procedure itself are classified; any other SQL error number
            // goes straight to the RepositoryFailureException below.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:

                        //Get the exceptions
                        string[] errorOrigin = ex.Errors[0].Message.Split(':');
                        // The first error's message is split on ':'. The text before the first
                        // colon is taken as the parameter name, and the next segment as the
                        // message. For example, with the insert or update factory as mapper,
                        // 'workCenterTypeName:Required' becomes property 'WorkCenterTypeName' with
                        // message 'Required'.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorOrigin[0]), errorOrigin[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // A concurrency violation keeps the original SQL message and carries the
                        // SqlException as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for any other error number or state, so every path through this method ends
            // in a throw.
            throw new RepositoryFailureException(ex);
        }
    }
}
