namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Diagnostics.CodeAnalysis;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1010:OpeningSquareBracketsMustBeSpacedCorrectly", Justification = "Generated code.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1205:PartialElementsMustDeclareAccess", Justification = "Generated code.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed. Suppression is OK here.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
    public sealed class ListTypeRepository : Repository<ListType>
    {
        /// <summary>
        /// Constructor that accepts database name.
        /// </summary>
        /// <param name="databaseName">Name of the database.</param>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public ListTypeRepository(String databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// Gets all from list type.
        /// </summary>
        /// <returns>List&lt;ListType&gt;.</returns>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public List<ListType> GetAllFromListType()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromListTypeSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromListTypeFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<ListType>() ;

        }

        /// <summary>
        /// Gets the list type by list type identifier.
        /// </summary>
        /// <param name="listTypeID">The list type identifier.</param>
        /// <returns>ListType.</returns>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public ListType GetListTypeByListTypeID(int listTypeID)
        {
            ISelectionFactory<System.Int32> selectionFactory = new GetListTypeByListTypeIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetListTypeByListTypeIDFactory(), listTypeID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new ListType();

        }

        /// <summary>
        /// Gets the list type search.
        /// </summary>
        /// <param name="listTypeID">The list type ID.</param>
        /// <param name="locationID">The location ID.</param>
        /// <param name="listTypeName">Name of the list type.</param>
        /// <param name="divisionID">The division ID.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortBy">The sort by.</param>
        /// <param name="flags">The flags.</param>
        /// <returns>List&lt;ListType&gt;.</returns>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public List<ListType> GetListTypeSearch(int? listTypeID, int? locationID, string listTypeName, short? divisionID, int? currentPage, int? pageSize, string sortBy, int? flags)
        {
            ISelectionFactory<GetListTypeSearchIdentity> selectionFactory = new GetListTypeSearchSelectionFactory();
            try
            {
                GetListTypeSearchIdentity identity = new GetListTypeSearchIdentity(listTypeID, locationID, listTypeName, divisionID, currentPage, pageSize, sortBy, flags);
                return Find(selectionFactory, new GetListTypeSearchFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<ListType>() ;

        }

        /// <summary>
        /// Adds the ListType.
        /// </summary>
        /// <param name="listType">The ListType to insert.</param>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public void Add(ListType listType)
        {
            ListTypeInsertFactory insertFactory = new ListTypeInsertFactory();
            try
            {
                Add(insertFactory, listType, null);
                return;
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Deletes this ListType.
        /// </summary>
        /// <param name="listTypeID">The listTypeID.</param>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public void Remove(int listTypeID)
        {
            IDeleteFactory<int> deleteFactory = new ListTypeDeleteFactory();
            try
            {
                Remove(deleteFactory, listTypeID, null);
                return;
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Saves the ListType.
        /// </summary>
        /// <param name="listType">The ListType with the data to save.</param>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public void Save(ListType listType)
        {
            ListTypeUpdateFactory updateFactory = new ListTypeUpdateFactory();
            try
            {
                Save(updateFactory, listType, null);
                return;
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Handles the SQL exception.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="mapper">The db parameter mapper.</param>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] sp = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(sp[0]), sp[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        break;
                }
            }

            throw new RepositoryFailureException(ex);
        }
    }
}
