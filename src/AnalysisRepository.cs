/*
 * Exposes Analysis reads, search, insert, update and delete on top of the generic
 * Repository<Analysis>. Each public method pairs a selection or command factory with, for reads, a
 * domain-object factory, and calls the base Find, FindOne, Add, Save or Remove. Every method
 * catches SqlException and hands it, together with the factory it used, to HandleSqlException,
 * which throws on every path. Each factory doubles as an IDbToBusinessEntityNameMapper, so a
 * validation error that names a procedure parameter can be reported against the entity property.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AnalysisRepository : Repository<Analysis>
    {
        private string databaseName;

        #region Constructor

        public AnalysisRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #endregion

        #region GetAll

        public List<Analysis> GetAllFromAnalysis()
        {

            // The selection factory is created before the try block so that the catch block can
            // pass it to HandleSqlException as the mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromAnalysisSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromAnalysisFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // Reached only in the compiler's view. HandleSqlException throws on every path, so a
            // caller never receives this empty list after an error.
            return new List<Analysis>();
        }

        #endregion

        #region GetAnalysiss

        #region GetById

		/// <summary>
		/// FindOne yields a single Analysis for the given code; the code string itself is the
		/// identity handed to the selection factory.
		/// </summary>
		public Analysis GetAnalysisByAnalysisCode(string analysisCodeField)
        {
			ISelectionFactory<string> selectionFactory = new GetAnalysisByAnalysisCodeSelectionFactory();
            try
            {

                return FindOne(selectionFactory, new GetAnalysisByAnalysisCodeFactory(), analysisCodeField, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // As in GetAllFromAnalysis, HandleSqlException always throws, so this new Analysis
            // only satisfies the method's return requirement.
            return new Analysis();
        }

		/// <summary>
		/// The numeric ID goes through its own selection factory, but the row is built by
		/// GetAnalysisByAnalysisCodeFactory, the same object-building code as the lookup by code.
		/// </summary>
		public Analysis GetAnalysisByAnalysisID(int analysisIDField)
        {
			ISelectionFactory<int> selectionFactory = new GetAnalysisByAnalysisIDSelectionFactory();
            try
            {

                return FindOne(selectionFactory, new GetAnalysisByAnalysisCodeFactory(), analysisIDField, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new Analysis();
        }


        #endregion

        #endregion

        #region CUD

        /// <summary>
        /// Insert via AnalysisInsertFactory. A validation error from InsertAnalysis is reported
        /// under the Analysis property that the factory maps the parameter name to.
        /// </summary>
        public void Add(Analysis analysis)
        {
            AnalysisInsertFactory insertFactory = new AnalysisInsertFactory();
            try
            {
                Add(insertFactory, analysis, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// A delete needs both the code and the location. They are bundled into one
        /// AnalysisDeleteIdentity because the base Remove takes a single identity object.
        /// </summary>
        public void Remove(string analysisCode, int locationID)
        {
            IDeleteFactory<AnalysisDeleteIdentity> deleteFactory = new AnalysisDeleteFactory();
            AnalysisDeleteIdentity analysisDeleteIdentity = new AnalysisDeleteIdentity(analysisCode, locationID);
            try
            {
                Remove(deleteFactory, analysisDeleteIdentity, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Update via AnalysisUpdateFactory, which is also handed to HandleSqlException to map
        /// parameter names on failure.
        /// </summary>
        public void Save(Analysis analysis)
        {
            AnalysisUpdateFactory updateFactory = new AnalysisUpdateFactory();
            try
            {
                Save(updateFactory, analysis, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

        #endregion

        #region Search

        /// <summary>
        /// All ten criteria, including paging, the sort string and the location-list string, are
        /// packed into one GetAnalysisSearchIdentity in argument order. Nullable arguments are
        /// passed through unchanged.
        /// </summary>
        public List<Analysis> GetAnalysisSearch(bool? active, int? locationID, string analysisCode, string analysisName, string analysisDescription, int? analysisTypeID, int? currentPage, int? pageSize, string sortBy, string multipleLocationIds)
        {
            ISelectionFactory<GetAnalysisSearchIdentity> selectionFactory = new GetAnalysisSearchSelectionFactory();
            try
            {
                GetAnalysisSearchIdentity getAnalysisSearchIdentity = new GetAnalysisSearchIdentity(active, locationID, analysisCode, analysisName, analysisDescription, analysisTypeID, currentPage, pageSize, sortBy, multipleLocationIds);
                return Find(selectionFactory, new GetAnalysisSearchFactory(), getAnalysisSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<Analysis>();
        }

        #endregion

        #region Error Handling

        /// <summary>
        /// Converts a SqlException into a repository exception; every path ends in a throw. For a
        /// validation error, the first error's message is split at each colon. The first piece is
        /// the parameter name and the second is the message. For example, "analysisCode:Required"
        /// with the insert factory as mapper gives property "AnalysisCode" and message "Required".
        /// Text after a second colon is dropped.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors whose Number equals SqlUserRaisedError are looked at further; State then
            // picks validation versus concurrency.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] values = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(values[0]), values[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // The concurrency exception keeps the server's message and wraps the
                        // original SqlException.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Also reached by user-raised errors whose State matches neither case, and by every
            // other SQL error number.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
