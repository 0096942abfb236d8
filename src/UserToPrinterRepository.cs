using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides insert, update, read and delete functionality for the UserToPrinter
    /// business object. This class cannot be inherited.
    /// </summary>
    public sealed class UserToPrinterRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter>
    {
        string databaseName;
        public UserToPrinterRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Gets all UserToPrinters from the database.
        /// </summary>
        /// <exception cref="RepositoryValidationException">There was 
        /// a validation error while performing the data operation.</exception>
        /// <exception cref="RepositoryFailureException">The data operation
        /// failed.</exception>
        public List<BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter> GetAllFromUserToPrinter()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromUserToPrinterSelectionFactory();

            try
            {
                NullableIdentity id = new NullableIdentity();


                // HandleSqlException always throws, so the empty list below is never returned
                // after an error.
                return Find(selectionFactory, new GetAllFromUserToPrinterFactory(), id);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter>();
        }

        /// <summary>
        /// Gets the specified UserToPrinter from the database.
        /// </summary>
        /// <param name="userToPrinterIDField">Used to identify which item to retrieve.</param>
        /// <exception cref="RepositoryValidationException">There was 
        /// a validation error while performing the data operation.</exception>
        /// <exception cref="RepositoryFailureException">The data operation
        /// failed.</exception>
        public BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter GetUserToPrinterByUserToPrinterID(int userToPrinterIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetUserToPrinterByUserToPrinterIDSelectionFactory();

            try
            {
                return FindOne(selectionFactory, new GetUserToPrinterByUserToPrinterIDFactory(), userToPrinterIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter();
        }

        /// <summary>
        /// Gets all UserToPrinters from the database.
        /// </summary>
        /// <exception cref="RepositoryValidationException">There was
        /// a validation error while performing the data operation.</exception>
        /// <exception cref="RepositoryFailureException">The data operation
        /// failed.</exception>
        public List<BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter> GetUserToPrinterSearch(
            System.Nullable<bool> active,
            System.Nullable<int> locationID,
            System.Nullable<int> printerID,
            System.String userName,
            System.Nullable<int> currentPage,
            System.Nullable<int> pageSize,
            System.String sortBy)
        {
            ISelectionFactory<GetUserToPrinterSearchIdentity> selectionFactory = new GetUserToPrinterSearchSelectionFactory();

            try
            {
                GetUserToPrinterSearchIdentity id = new GetUserToPrinterSearchIdentity(active, locationID, printerID, userName, currentPage, pageSize, sortBy);
                // Paging and sorting are done by the search procedure, which is driven by the
                // identity's values.
                return Find(selectionFactory, new GetUserToPrinterSearchFactory(), id);
             }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter>();
        }
        /// <summary>
        /// Adds the UserToPrinter to the database.
        /// </summary>
        /// <param name="userToPrinter">The object to be added to the database.</param>
        /// <exception cref="RepositoryValidationException">There was
        /// a validation error while performing the data operation.</exception>
        /// <exception cref="RepositoryFailureException">The data operation
        /// failed.</exception>
        public void Add(BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter userToPrinter)
        {
            UserToPrinterInsertFactory insertFactory = new UserToPrinterInsertFactory();

            try
            {
                // After the insert the base class calls SetNewID, so userToPrinter carries its new
                // key.
                Add(insertFactory, userToPrinter);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes the UserToPrinter from the database.
        /// </summary>
        /// <param name="userToPrinterID">The object to be removed from the database.</param>
        /// <exception cref="RepositoryValidationException">There was
        /// a validation error while performing the data operation.</exception>
        /// <exception cref="RepositoryFailureException">The data operation
        /// failed.</exception>
        public void Remove(int userToPrinterID)
        {
            IDeleteFactory<int> deleteFactory = new UserToPrinterDeleteFactory();

            try
            {
                Remove(deleteFactory, userToPrinterID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Saves the UserToPrinter to the database.
        /// </summary>
        /// <param name="userToPrinter">The object to be saved to the database.</param>
        /// <exception cref="RepositoryValidationException">There was
        /// a validation error while performing the data operation.</exception>
        /// <exception cref="RepositoryFailureException">The data operation
        /// failed.</exception>
        public void Save(BraveNor.LIMS.DAL.BusinessEntities.UserToPrinter userToPrinter)
        {
            UserToPrinterUpdateFactory updateFactory = new UserToPrinterUpdateFactory();

            try
            {
                Save(updateFactory, userToPrinter);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Handles a sqlException.
        /// </summary>
        /// <param name="ex">The exception to handle.</param>
        /// <param name="mapper">Maps the database parameter to their
        /// corresponding business entity properties.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised by the procedures with RAISERROR and a message string get number
            // 50000; everything else becomes a general failure.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Expects "parameter:text"; a message with no colon makes splitError[1]
                        // throw instead of raising the validation exception.
                        string[] splitError = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(splitError[0]),
                            splitError[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Every path ends in a throw, including unmatched states under 50000.
            throw new RepositoryFailureException(ex);
        }
    }
}
