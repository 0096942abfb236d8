using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides insert, update, read and delete functionality for the Unit
    /// business object. This class cannot be inherited.
    /// </summary>
    public sealed class UnitRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.Unit>
    {
        /// <summary>
        /// Kept alongside the base class copy; nothing in this class reads it.
        /// </summary>
        string databaseName;
        public UnitRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Gets all Units from the database.
        /// </summary>
        /// <exception cref="RepositoryValidationException">There was 
        /// a validation error while performing the data operation.</exception>
        /// <exception cref="RepositoryFailureException">The data operation
        /// failed.</exception>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Unit> GetAllFromUnit()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromUnitSelectionFactory();

            try
            {
                NullableIdentity id = new NullableIdentity();


                // NullableIdentity carries no filter; the selection factory ignores it.
                return Find(selectionFactory, new GetAllFromUnitFactory(), id);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the fallback return below is reached only
                // to satisfy the compiler.
                HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Unit>();
        }

        /// <summary>
        /// Gets the specified Unit from the database.
        /// </summary>
        /// <param name="locationIDField">Used to identify which item to retrieve.</param>
        /// <exception cref="RepositoryValidationException">There was 
        /// a validation error while performing the data operation.</exception>
        /// <exception cref="RepositoryFailureException">The data operation
        /// failed.</exception>
        public BraveNor.LIMS.DAL.BusinessEntities.Unit GetUnitByLocationID(int locationIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetUnitByLocationIDSelectionFactory();

            try
            {
                return FindOne(selectionFactory, new GetUnitByLocationIDFactory(), locationIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // Like the other fallbacks this line is only reached if HandleSqlException returns,
            // which its final throw prevents.
            return new BraveNor.LIMS.DAL.BusinessEntities.Unit();
        }

        public BraveNor.LIMS.DAL.BusinessEntities.Unit GetUnitByUnitID(int unitIDField, DbTransaction dbTransaction = null)
        {
            ISelectionFactory<int> selectionFactory = new GetUnitByUnitIDSelectionFactory();

            try
            {
                // A supplied transaction lets the read take part in the caller's unit of work;
                // null runs it on its own.
                return FindOne(selectionFactory, new GetUnitByUnitIDFactory(), unitIDField, transaction: dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new BraveNor.LIMS.DAL.BusinessEntities.Unit();
        }
        /// <summary>
        /// Gets all Units from the database.
        /// </summary>
        /// <exception cref="RepositoryValidationException">There was
        /// a validation error while performing the data operation.</exception>
        /// <exception cref="RepositoryFailureException">The data operation
        /// failed.</exception>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Unit> GetUnitSearch(
            System.Nullable<bool> active,
            System.Nullable<int> locationID,
            System.String unitAbbreviation,
            System.String unitName,
            System.Nullable<int> unitTypeID,
            System.Nullable<int> currentPage,
            System.Nullable<int> pageSize,
            System.String sortBy)
        {
            ISelectionFactory<GetUnitSearchIdentity> selectionFactory = new GetUnitSearchSelectionFactory();

            try
            {
                GetUnitSearchIdentity id = new GetUnitSearchIdentity(active, locationID, unitAbbreviation, unitName, unitTypeID, currentPage, pageSize, sortBy);
                // Paging and sorting are left to the stored procedure; the factory reads the total
                // row count into each item's RCount.
                return Find(selectionFactory, new GetUnitSearchFactory(), id);
             }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Unit>();
        }
        /// <summary>
        /// Adds the Unit to the database.
        /// </summary>
        /// <param name="unit">The object to be added to the database.</param>
        /// <exception cref="RepositoryValidationException">There was
        /// a validation error while performing the data operation.</exception>
        /// <exception cref="RepositoryFailureException">The data operation
        /// failed.</exception>
        public void Add(BraveNor.LIMS.DAL.BusinessEntities.Unit unit)
        {
            UnitInsertFactory insertFactory = new UnitInsertFactory();

            try
            {
                // The base Add runs the insert and then the factory's SetNewID, so the passed unit
                // gains its new UnitID.
                Add(insertFactory, unit);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes the Unit from the database.
        /// </summary>
        /// <param name="unitID">The object to be removed from the database.</param>
        /// <exception cref="RepositoryValidationException">There was
        /// a validation error while performing the data operation.</exception>
        /// <exception cref="RepositoryFailureException">The data operation
        /// failed.</exception>
        public void Remove(int unitID)
        {
            IDeleteFactory<int> deleteFactory = new UnitDeleteFactory();

            try
            {
                Remove(deleteFactory, unitID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Saves the Unit to the database.
        /// </summary>
        /// <param name="unit">The object to be saved to the database.</param>
        /// <exception cref="RepositoryValidationException">There was
        /// a validation error while performing the data operation.</exception>
        /// <exception cref="RepositoryFailureException">The data operation
        /// failed.</exception>
        public void Save(BraveNor.LIMS.DAL.BusinessEntities.Unit unit)
        {
            UnitUpdateFactory updateFactory = new UnitUpdateFactory();

            try
            {
                Save(updateFactory, unit);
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
            // 50000 is the number SQL Server gives to RAISERROR calls made with a message string,
            // so only errors raised by the procedures themselves get special treatment here.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The error state selects the kind of failure; any other state falls through to
                // the general failure below.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The message is expected as "parameter:text". Without a colon,
                        // splitError[1] throws IndexOutOfRangeException; extra colons cut the text
                        // at the second one.
                        string[] splitError = ex.Errors[0].Message.Split(new char[] { ':' });
                        // An unknown parameter name makes the mapper throw ArgumentException,
                        // which replaces the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(splitError[0]),
                            splitError[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for every non-user error and every unhandled state, so this method never
            // returns normally.
            throw new RepositoryFailureException(ex);
        }
    }
}
