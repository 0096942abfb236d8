/*
 * Exposes CostItemUnit reads and writes on a named database by pairing the matching factories from
 * this namespace with the base Repository methods Find, FindOne, Add, Remove and Save. Selection
 * factories build a stored-procedure command from an identity object. Domain-object factories turn
 * each returned row into a CostItemUnit, and insert, update and delete factories build the write
 * commands. Each data method catches only SqlException and routes it to HandleSqlException
 * together with the factory that built the command; that factory doubles as the mapper from
 * database parameter names to entity property names.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;

    using BraveNor.LIMS.DAL.BusinessEntities;

    // THIS TEXT SHOULD REMAIN AT THE TOP OF THE FILE
    // -- REGION Code Generation: User Added Usings with Begin/End Region Tags -- DO NOT MODIFY
    #region Code Generation: User Added Usings with Begin/End Region Tags

    // -- ENDREGION
    #endregion

    // THIS TEXT SHOULD REMAIN AT THE TOP OF THE REGION
    // -- REGION Code Generation: Code Change Log -- DO NOT MODIFY
    #region Code Generation: Code Change Log

    // -- ENDREGION
    #endregion

    public sealed class CostItemUnitRepository : Repository<CostItemUnit>
    {
        /// <summary>
        /// databaseName goes straight to the base Repository constructor. This class keeps no
        /// fields of its own.
        /// </summary>
        public CostItemUnitRepository(string databaseName) : base(databaseName)
        {
        }

        public List<CostItemUnit> GetAllFromCostItemUnit()
        {
            // The factory is created before the try so the catch block can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromCostItemUnitSelectionFactory();
            try
            {
                // GetAllFromCostItemUnit takes no arguments, so an empty NullableIdentity fills
                // Find's identity argument.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromCostItemUnitFactory(), nullableIdentity);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<CostItemUnit>();
        }

        public CostItemUnit GetCostItemUnitByCostItemUnitID(int costItemUnitIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetCostItemUnitByCostItemUnitIDSelectionFactory();
            try 
            {
                // The ID is the identity; the selection factory adds it as the costItemUnitID
                // input parameter.
                return FindOne(selectionFactory, new GetCostItemUnitByCostItemUnitIDFactory(), costItemUnitIDField);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new CostItemUnit();
        }

        public List<CostItemUnit> GetCostItemUnitSearch(
            int? costItemUnitID,
            int? locationID,
            string unitAbbreviation,
            string unitName,
            bool? active,
            int? currentPage, 
            int? pageSize,
            string sortBy)
        {
            ISelectionFactory<GetCostItemUnitSearchIdentity> selectionFactory = new GetCostItemUnitSearchSelectionFactory();
            try
            {
                // The eight filter, paging and sort values are bundled into one identity object
                // because the selection factory receives a single argument.
                GetCostItemUnitSearchIdentity getCostItemUnitSearchIdentity = new GetCostItemUnitSearchIdentity(
                    costItemUnitID, 
                    locationID, 
                    unitAbbreviation, 
                    unitName, 
                    active, 
                    currentPage, 
                    pageSize, 
                    sortBy);
                return Find(selectionFactory, new GetCostItemUnitSearchFactory(), getCostItemUnitSearchIdentity);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<CostItemUnit>();
        }

        public void Add(CostItemUnit costItemUnit)
        {
            CostItemUnitInsertFactory costItemUnitInsertFactory = new CostItemUnitInsertFactory();
            try
            {
                // Overload resolution picks the base Add that takes an insert factory, not this
                // method, so there is no recursion.
                Add(costItemUnitInsertFactory, costItemUnit);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, costItemUnitInsertFactory);
            }
        }

        public void Remove(int costItemUnitID)
        {
            IDeleteFactory<int> costItemUnitDeleteFactory = new CostItemUnitDeleteFactory();
            try
            {
                // this.Remove resolves to the base overload taking a delete factory and an ID, not
                // back to this method.
                this.Remove(costItemUnitDeleteFactory, costItemUnitID);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, costItemUnitDeleteFactory);
            }
        }

        public void Save(CostItemUnit costItemUnit)
        {
            CostItemUnitUpdateFactory costItemUnitUpdateFactory = new CostItemUnitUpdateFactory();
            try
           {
                Save(costItemUnitUpdateFactory, costItemUnit);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, costItemUnitUpdateFactory);
            }
        }


        /// <summary>
        /// Converts a SqlException into a repository exception and throws on every path, so no
        /// caller continues past it. Only user-raised errors are inspected, and their State picks
        /// validation or concurrency handling.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // Validation messages are expected in the form name:text. For
                    // "unitName:Required", the mapper turns "unitName" into "UnitName" and
                    // "Required" is passed along. Text after a second colon is dropped, and a name
                    // the mapper does not know raises ArgumentException instead.
                    case SQLServer.ErrorCodes.ValidationError:
                        // validation
                        string[] info = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(info[0]), info[1], ex);
                    // Keeps the server's message and wraps the original exception.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // concurrency violation
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached when the error is not user-raised, or when it is user-raised but its State
            // matches neither case; the original exception is wrapped.
            throw new RepositoryFailureException(ex);
        }
    }
}
