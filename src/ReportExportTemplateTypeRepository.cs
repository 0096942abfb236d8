/*
 * Exposes query, search, insert, delete and update operations for ReportExportTemplateType records
 * on the named database. Each public method creates the factory for its operation and hands it to
 * the matching base Repository method (Find, FindOne, Add, Remove or Save). It catches only
 * SqlException, which HandleSqlException turns into a repository exception, using the same factory
 * as the name mapper. Other exception types reach the caller unchanged.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    public sealed class ReportExportTemplateTypeRepository : Repository<ReportExportTemplateType>
    {
        /// <summary>
        /// Keeps the constructor's database name, which also goes to the base class.
        /// </summary>
        string databaseName;

        public ReportExportTemplateTypeRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #region Methods

        public List<ReportExportTemplateType> GetAllFromReportExportTemplateType()
        {
            var factory = new GetAllFromReportExportTemplateTypeSelectionFactory();
            try
            {
                var identity = new NullableIdentity();

                return Find<NullableIdentity>(factory, new GetAllFromReportExportTemplateTypeFactory(), identity);
            }
            catch (SqlException ex)
            {
                // The factory that built the failing command is passed as the mapper, so a
                // validation message naming one of its parameters maps to a property.
                HandleSqlException(ex, factory);
            }
            // Reached only if the catch block completes, which it never does because
            // HandleSqlException always throws; C# still requires a return on this path.
            return new List<ReportExportTemplateType>();
        }

        public ReportExportTemplateType GetReportExportTemplateTypeByID(int idField)
        {
            var factory = new GetReportExportTemplateTypeByIDSelectionFactory();
            try
            {
                // The id is forwarded unchanged to the by-id selection factory's single parameter.
                return FindOne(factory, new GetReportExportTemplateTypeByIDFactory(), idField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new ReportExportTemplateType();
        }

       public List<ReportExportTemplateType> GetReportExportTemplateTypeSearch(int? reportExportTemplateTypeID, string reportExportTemplateTypeName, 
                                                                                    int? locationID, int? flags, int? flagsOperator, 
                                                                                    int? currentPage, int? pageSize, string sortBy)
        {
            var factory = new GetReportExportTemplateTypeSearchSelectionFactory();
            try
            {
                // Criteria are forwarded as given, nulls included; nothing is checked before the
                // query.
                var identity = new GetReportExportTemplateTypeSearchIdentity(reportExportTemplateTypeID, reportExportTemplateTypeName, 
                                                                                 locationID, flags, flagsOperator, 
                                                                                 currentPage, pageSize, sortBy);

                return Find<GetReportExportTemplateTypeSearchIdentity>(factory, new GetReportExportTemplateTypeSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<ReportExportTemplateType>();
        }

        public void Add(ReportExportTemplateType reportExportTemplateType)
        {
            var insertFactory = new ReportExportTemplateTypeInsertFactory();
            try
            {
                // The insert factory both builds the command and, through SetNewID, can copy the
                // generated id onto this same entity.
                Add(insertFactory, reportExportTemplateType);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(int reportExportTemplateTypeID)
        {
            var deleteFactory = new ReportExportTemplateTypeDeleteFactory();
            try
            {
                Remove(deleteFactory, reportExportTemplateTypeID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Save data
        /// </summary>
        /// <param name="reportExportTemplateType"></param>
        public void Save(ReportExportTemplateType reportExportTemplateType)
        {
            var updateFactory = new ReportExportTemplateTypeUpdateFactory();
            try
            {
                Save(updateFactory, reportExportTemplateType);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Get Many By ID
        /// </summary>
        public List<ReportExportTemplateType> GetManyReportExportTemplateTypeByIDs(string strXMLIDs)
        {
            var selectionFac = new GetManyByIDSSelectionFactory();

            try
            {
                // The caller's id string is passed unchanged and unchecked, together with three
                // fixed arguments, to the shared many-by-ids search identity.
                var searchIdentity = new GetManyByIDSSearchIdentity(strXMLIDs, "ID", "GetManyReportExportTemplateTypeByIDs", string.Empty);

                // Reuses the get-all row factory, so this query must return the same columns as
                // the get-all query.
                return Find<GetManyByIDSSearchIdentity>(selectionFac, new GetAllFromReportExportTemplateTypeFactory(), searchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFac);
            }

            return new List<ReportExportTemplateType>();
        }

        #endregion

        #region Private Methods

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors get the State check; any other error number goes straight to
            // the generic failure below.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Expects the first error's message in the form name:text. For example,
                        // 'locationID:must be set' splits into 'locationID', which goes through
                        // the mapper, and 'must be set' as the message; text after a second colon
                        // is dropped. A name the mapper does not know makes it throw
                        // ArgumentException instead.
                        string[] errorDetails = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorDetails[0]), errorDetails[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Unrecognised states also end here, so the method throws on every path.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
