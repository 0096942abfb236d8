/*
 * Exposes AnalysisType reads (all, by ID, by location, search), insert, update and delete on top
 * of Repository<AnalysisType>. Each public method gives a selection or command factory to the
 * matching base method. Reads also get a factory that builds AnalysisType objects row by row. A
 * SqlException is passed, with the factory in use, to HandleSqlException, which throws on every
 * path. Unlike Analysis, the delete key here is a single int ID.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class AnalysisTypeRepository : Repository<AnalysisType>
    {
        private string databaseName;

        #region Constructor

        public AnalysisTypeRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #endregion

        #region GetAll

        public List<AnalysisType> GetAllFromAnalysisType()
        {

            // This selection factory's mapper throws RepositoryFailureException for any name. So a
            // validation-state error raised during the get-all ends as that failure exception
            // rather than a validation exception.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromAnalysisTypeSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // The NullableIdentity carries no criteria; GetAllFromAnalysisTypeSelectionFactory
                // ignores it when building the command.
                return Find(selectionFactory, new GetAllFromAnalysisTypeFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // HandleSqlException throws on every path, so this empty list is never returned after
            // an error.
            return new List<AnalysisType>();
        }

        #endregion

        #region GetAnalysisTypes

        #region GetById

        public AnalysisType GetAnalysisTypeByAnalysisTypeID(int analysisTypeIDField)
        {
            // The selection mapper recognises only "analysisTypeID"; any other parameter named in
            // a validation error ends as RepositoryFailureException.
            ISelectionFactory<int> selectionFactory = new GetAnalysisTypeByAnalysisTypeIDSelectionFactory();
            try
            {
                // FindOne returns a single AnalysisType built by
                // GetAnalysisTypeByAnalysisTypeIDFactory.
                return FindOne(selectionFactory, new GetAnalysisTypeByAnalysisTypeIDFactory(), analysisTypeIDField, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new AnalysisType();
        }

        #endregion



        #region GetByLocationID

        /// <summary>
        /// Find returns every AnalysisType the procedure yields for the given location, as a list.
        /// </summary>
        public List<AnalysisType> GetAnalysisTypeByLocationID(int locationIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetAnalysisTypeByLocationIDSelectionFactory();
            try
            {
                return Find(selectionFactory, new GetAnalysisTypeByLocationIDFactory(), locationIDField, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<AnalysisType>();
        }

        #endregion

        #endregion

        #region CUD

        /// <summary>
        /// Insert via AnalysisTypeInsertFactory, which is also handed to HandleSqlException as the
        /// mapper.
        /// </summary>
        public void Add(AnalysisType analysisType)
        {
            AnalysisTypeInsertFactory insertFactory = new AnalysisTypeInsertFactory();
            try
            {
                Add(insertFactory, analysisType, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// The int ID is the identity object itself; no wrapper class is needed, unlike the
        /// two-part Analysis key.
        /// </summary>
        public void Remove(int analysisTypeID)
        {

            IDeleteFactory<int> deleteFactory = new AnalysisTypeDeleteFactory();
            try
            {
                Remove(deleteFactory, analysisTypeID, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Update via AnalysisTypeUpdateFactory. Its mapper throws RepositoryException for an
        /// unknown name, so such a name replaces the validation exception.
        /// </summary>
        public void Save(AnalysisType analysisType)
        {
            AnalysisTypeUpdateFactory updateFactory = new AnalysisTypeUpdateFactory();
            try
            {
                Save(updateFactory, analysisType, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

        #endregion

        #region Search

        public List<AnalysisType> GetAnalysisTypeSearch(bool? active, int? locationID, string analysisTypeName, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetAnalysisTypeSearchIdentity> selectionFactory = new GetAnalysisTypeSearchSelectionFactory();
            try
            {
                // The six criteria are packed in constructor order so the selection factory
                // receives them as one object.
                GetAnalysisTypeSearchIdentity GetAnalysisTypeSearchIdentity = new GetAnalysisTypeSearchIdentity(active, locationID, analysisTypeName, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetAnalysisTypeSearchFactory(), GetAnalysisTypeSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<AnalysisType>();
        }

        #endregion

        #region Error Handling

        /// <summary>
        /// Same conversion as in AnalysisRepository. For a validation error, the message is split
        /// at colons: the first piece is mapped to a property name and the second becomes the
        /// message. For example, "analysisTypeName:Too long" with the update factory gives
        /// "AnalysisTypeName" and "Too long". Every path ends in a throw.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] values = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(values[0]), values[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Also reached for user-raised errors whose State is neither validation nor
            // concurrency.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
