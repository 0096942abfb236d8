/*
 * Exposes the unit-type operations of the data layer: three queries, add, remove and save. Each
 * public method creates the factory for that operation, hands it to the inherited Find, FindOne,
 * Add, Remove or Save, and sends any SqlException to HandleSqlException together with the factory,
 * which also serves as the name mapper for validation errors. HandleSqlException throws on every
 * path, so each catch block ends in an exception and the return statements after the catch blocks
 * are never reached; they are needed only because the compiler cannot see that.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for UnitType.
    /// </summary>
    public sealed class UnitTypeRepository : Repository<UnitType>
    {
        #region Constructors
        //-----------------------------------------------------------------------
        // Constructor
        //-----------------------------------------------------------------------
        public UnitTypeRepository(String databaseName)
            : base(databaseName)
        {
        }
        #endregion

        #region public Methods
        //-----------------------------------------------------------------------
        // Repository Methods
        //-----------------------------------------------------------------------
        public List<UnitType> GetAllFromUnitType()
        {
            // The selection factory is created outside the try so the catch block can pass it to
            // HandleSqlException as the mapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromUnitTypeSelectionFactory();
            try
            {
                // PASS THE FIND METHOD A NULLABLE IDENTITY OBJECT THAT IS NEW SINCE THERE ARE NO INPUT PARAMETERS FOR THE SELECTION FACTORY
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(factory, new GetAllFromUnitTypeFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<UnitType>();
        }

        public UnitType GetUnitTypeByUnitTypeID(int UnitTypeIDField)
        {
            ISelectionFactory<int> getUnitTypeByUnitTypeIDFactory = new GetUnitTypeByUnitTypeIDSelectionFactory();
            try
            {
                return FindOne(getUnitTypeByUnitTypeIDFactory, new GetUnitTypeByUnitTypeIDFactory(), UnitTypeIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getUnitTypeByUnitTypeIDFactory);
            }
            return new UnitType();
        }

        public List<UnitType> GetUnitTypeSearch(int? unitTypeID, string unitTypeName, string unitTypeDescription, int? flags, DateTime? createdOn, string createdBy, DateTime? lastUpdatedOn, string lastUpdatedBy, int? currentPage, int? pageSize, String sortBy)
        {
            ISelectionFactory<GetUnitTypeSearchIdentity> getUnitTypeSearchFactory = new GetUnitTypeSearchSelectionFactory();
            try
            {
                // All eleven arguments are packed into one GetUnitTypeSearchIdentity, which the
                // selection factory unpacks into stored-procedure parameters.
                return Find(getUnitTypeSearchFactory, new GetUnitTypeSearchFactory(), new GetUnitTypeSearchIdentity(unitTypeID, unitTypeName, unitTypeDescription, flags, createdOn, createdBy, lastUpdatedOn, lastUpdatedBy, currentPage, pageSize, sortBy));
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getUnitTypeSearchFactory);
            }
            return new List<UnitType>();
        }

        public void Add(UnitType unitType)
        {
            UnitTypeInsertFactory factory = new UnitTypeInsertFactory();
            try
            {
                Add(factory, unitType);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Remove(int UnitTypeID)
        {
            IDeleteFactory<int> factory = new UnitTypeDeleteFactory();
            try
            {
                Remove(factory, UnitTypeID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Save(UnitType unitType)
        {
            UnitTypeUpdateFactory factory = new UnitTypeUpdateFactory();
            try
            {
                Save(factory, unitType);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Turns a SqlException into a repository exception and throws on every branch. Only
        /// user-raised errors are examined further, by their State: a validation error, a
        /// concurrency violation, or anything else.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation error message is split on ':' into field and text; e.g.
                        // "unitTypeName:Name is required" gives field "unitTypeName" and message
                        // "Name is required". Only the part between the first and second colon
                        // becomes the message, and a message without any colon leaves no [1]
                        // element, so indexing it throws IndexOutOfRangeException.
                        string field = ex.Errors[0].Message.Split(':')[0];
                        string message = ex.Errors[0].Message.Split(':')[1];
                        // The field name is translated by the operation's factory, so it must
                        // match a name in that factory's switch exactly; an unknown name makes the
                        // mapper throw ArgumentException instead, as it always does for the
                        // parameterless GetAllFromUnitType factory.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(field), message, ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        // A user-raised error with any other State still becomes a
                        // RepositoryFailureException.
                        throw new RepositoryFailureException(ex);
                }
            }
            // Any SqlException whose Number is not SqlUserRaisedError ends here as a
            // RepositoryFailureException wrapping the original.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
