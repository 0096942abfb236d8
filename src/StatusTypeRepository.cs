using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This type supports the application and provides an object-oriented view of data. 
    /// </summary>
    /// <remarks>
    /// This class Defines the behavior and data of a StatusType object.
    /// </remarks>
    public sealed class StatusTypeRepository : Repository<StatusType>
    {
        #region Private Members

        private string databaseName;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialize the instance of 'StatusTypeRepository' class.
        /// </summary>
        /// <param name="databaseName">Represents the database name.</param>
        public StatusTypeRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #endregion

        #region Find

        /// <summary>
        /// Get all the 'StatusType'.
        /// </summary>
        public List<StatusType> GetAllFromStatusType()
        {
            // The factory is created before the try block so the catch block can pass it to
            // HandleSqlException, which uses it to map database parameter names.
            var selectionFactory = new GetAllFromStatusTypeSelectionFactory();
            try
            {
                // This query takes no search values. An empty NullableIdentity is passed only to
                // satisfy the selection parameter type.
                var nid = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromStatusTypeFactory(), nid);
            }
            catch (SqlException sqlException)
            {
                // HandleSqlException always throws, so a SqlException never returns a list from
                // here.
                HandleSqlException(sqlException, selectionFactory);
            }
            // This line is reached only if HandleSqlException returns. Since it always throws,
            // this line exists only so every code path returns a value.
            return new List<StatusType>();
        }

        /// <summary>
        /// Gets the StatusTypes for a location id
        /// </summary>
        public List<StatusType> GetStatusTypeByLocationID(int locationIDField)
        {
            // Kept outside the try block so the catch block can use it as the name mapper.
            var selectionFactory = new GetStatusTypeByLocationIDSelectionFactory();
            try
            {
                return Find(selectionFactory, new GetStatusTypeByLocationIDFactory(), locationIDField);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            // This is never reached after a SqlException, because the handler always throws.
            return new List<StatusType>();

        }

        /// <summary>
        /// Get the 'StatusType' based on 'StatusTypeID'.
        /// </summary>
        public StatusType GetStatusTypeByStatusTypeID(int statusTypeIDField)
        {
            // Created before the try block so the same instance can map parameter names in the
            // catch block.
            var selectionFactory = new GetStatusTypeByStatusTypeIDSelectionFactory();
            try
            {
                // FindOne returns one StatusType for the given id.
                return FindOne(selectionFactory, new GetStatusTypeByStatusTypeIDFactory(), statusTypeIDField);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            // This is never reached after a SqlException, because the handler always throws.
            return new StatusType();
        }

        /// <summary>
        /// Method to get the Status Type based on the search parameters.
        /// </summary>
        /// <param name="locationID">
        /// Value for LocationID determines location specific data to be obtained and
        /// if null will send all records across all the locations.
        /// </param>
        /// <param name="statusTypeID">
        /// Value for StatusTypeID determines the status type to be obtained and
        /// if null will send all records for any status type. 
        /// </param>
        /// <param name="statusTypeFlags">
        /// Value for statusTypeFlags determines the status type flags to be obtained and
        /// if null will send all records for any status type flags.
        /// </param>
        /// <param name="statusTypeFlagsOperator">
        /// Value for statusTypeFlagsOperator, if 0, determines the status type flags search to be 'and' or
        /// if 1, will search 'or'.
        /// </param>
        /// <param name="statusTypeName">
        /// Value for 'StatusTypeName' determines the status type name to be obtained and
        /// if null will send all the records for any status type name.
        /// </param>
        /// <param name="currentPage">
        /// Value for 'currentPage' specifies the required result set.
        /// </param>
        /// <param name="pageSize">
        /// Value for 'pageSize' specifies the number of records to be returned.
        /// </param>
        /// <param name="sortBy">
        /// Value for 'SortBy' determines the orderby clause.
        /// </param>
        /// <returns>StatusType BusinessEntity</returns>
        public List<StatusType> GetStatusTypeSearch(int? locationID, int? statusTypeID,
                                                    int? statusTypeFlags, int? statusTypeFlagsOperator,
                                                    string statusTypeName, int? currentPage, int? pageSize,
                                                    string sortBy, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetStatusTypeSearchSelectionFactory();
            try
            {
                // All search values, including the paging values and sort key, are bundled into
                // one identity object that the selection factory turns into parameters. A null
                // value means no filter for that field, as the parameter comments above describe.
                var nid
                = new GetStatusTypeSearchIdentity(locationID, statusTypeID, statusTypeFlags,
                                                  statusTypeFlagsOperator, statusTypeName, currentPage,
                                                  pageSize, sortBy);
                // Rows are mapped with GetAllFromStatusTypeFactory, so the search must return the
                // same columns as the get-all query. An optional transaction lets the read take
                // part in the caller's unit of work.
                return Find(selectionFactory, new GetAllFromStatusTypeFactory(), nid, dbTransaction);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            return new List<StatusType>();
        }

        #endregion

        #region Add

        /// <summary>
        /// Add a 'StatusType' instance into the repository.
        /// </summary>
        /// <param name="statusType">The StatusType instance to add into the repository.</param>
        public void Add(StatusType statusType)
        {
            // The insert factory also serves as the mapper for validation errors raised by the
            // insert procedure.
            var insertFactory = new StatusTypeInsertFactory();
            try
            {
                Add(insertFactory, statusType);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, insertFactory);
            }
        }
        #endregion

        #region Remove

        /// <summary>
        /// Remove 'StatusType'.
        /// </summary>
        public void Remove(int statusTypeID)
        {
            // Declared as IDeleteFactory<int> so the generic Remove overload is chosen. Its
            // instance also maps parameter names on error.
            IDeleteFactory<int> deleteFactory = new StatusTypeDeleteFactory();
            try
            {
                Remove(deleteFactory, statusTypeID);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, deleteFactory);
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Save 'StatusType'.
        /// </summary>
        public void Save(StatusType statusType)
        {
            // The update factory doubles as the name mapper for errors raised by UpdateStatusType.
            var updateFactory = new StatusTypeUpdateFactory();
            try
            {
                Save(updateFactory, statusType);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, updateFactory);
            }
        }

        #endregion

        #region Handle Exception

        /// <summary>
        /// To handle the server side messages of SqlException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is what SQL Server gives to a RAISERROR issued with a message
            // string. The State value decides which exception is thrown.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // State 1 expects the message as "parameterName:text". The part before the
                    // first colon is the database parameter name, and the part up to the next
                    // colon is the text. For example, "flags:Value required" becomes property
                    // Flags with the text "Value required".
                    string[] errors = ex.Errors[0].Message.Split(':');
                    // The mapper throws ArgumentException for a parameter name it does not know,
                    // so the mapper must list every name the procedure can report.
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]),
                                                            errors[1], ex);
                }
                // State 2 is reported as a concurrency violation, keeping the server message.
                if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Every other error number or state becomes a general failure that wraps the original
            // exception.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
