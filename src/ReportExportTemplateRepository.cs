using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Resources;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Contains methods for accessing persisted <see cref="ReportExportTemplate" /> instances.
    /// </summary>
    public sealed class ReportExportTemplateRepository : Repository<ReportExportTemplate>
    {
        /// <summary>
        /// Holds the same name that is passed to the base repository.
        /// </summary>
        private string databaseName;

        /// <summary>
        /// Constructs a new instance of the <see cref="BraveNor.LIMS.DAL.DataAccess.ReportExportTemplateRepository" /> class using the specified database name.
        /// </summary>
        /// <param name="databaseName" type="string">
        ///     <para>
        ///         The name of the database to use.
        ///     </para>
        /// </param>
        public ReportExportTemplateRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #region Query methods
        /// <summary>
        /// Gets the <see cref="ReportExportTemplate">list of <see cref="ReportExportTemplate"/> instances
        /// that match the specified selection criteria.</see>
        /// </summary>
        /// <param name="reportExportTemplateID">
        /// <para>
        /// The identifier of the <see cref="ReportExportTemplate">reportExportTemplate</see> to select.
        /// </para>
        /// </param>
        /// <param name="reportExportTemplateName">
        /// <para>
        /// The name of the <see cref="ReportExportTemplate">reportExportTemplate</see> to select.
        /// </para>
        /// </param>
        /// <param name="reportExportTemplateTypeID">
        /// <para>
        /// The type of the <see cref="ReportExportTemplate">reportExportTemplate</see> to select.
        /// </para>
        /// </param>
        /// <param name="locationID">
        /// <para>
        /// The lab of the <see cref="ReportExportTemplate">reportExportTemplate</see> to select.
        /// </para>
        /// </param>
        /// <param name="flags">
        /// <para>
        /// The flag of the <see cref="ReportExportTemplate">reportExportTemplate</see> to select.
        /// </para>
        /// </param>
        /// <param name="flagsOperator">
        /// <para>
        /// The logical operator to use when searching by Flags.  0 = AND = (Flags &amp; Filter == Filter). 1 = OR = (Flags &amp; Filter != 0).
        /// </para>
        /// </param>
        /// <param name="currentPage">
        /// <para>
        /// The page to fetch.
        /// </para>
        /// </param>
        /// <param name="pageSize">
        /// <para>
        /// The page size to fetch.
        /// </para>
        /// </param>
        /// <param name="sortBy">
        /// <para>
        /// Column to sort by.
        /// </para>
        /// </param>
        /// <returns>
        /// <para>
        /// A list of all <see cref="ReportExportTemplate">reportExportTemplates</see></para>
        /// that match the criteria specified by the parameters.
        /// </returns>
        public List<ReportExportTemplate> GetReportExportTemplateSearch(int? reportExportTemplateID, string reportExportTemplateName, int? reportExportTemplateTypeID, int? locationID, int? flags, int? flagsOperator, int? currentPage, int? pageSize, string sortBy)
        {
            // Created outside the try so the catch block can use it to turn database parameter
            // names into property names.
            GetReportExportTemplateSearchSelectionFactory mapper = new GetReportExportTemplateSearchSelectionFactory();
            try
            {
                GetReportExportTemplateSearchIdentity searchIdentity = new GetReportExportTemplateSearchIdentity(reportExportTemplateID, reportExportTemplateName, reportExportTemplateTypeID, locationID, flags, flagsOperator, currentPage, pageSize, sortBy);

                // Find runs the command built by the selection factory, and
                // GetReportExportTemplateSearchFactory turns each row into an entity.
                return Find(mapper, new GetReportExportTemplateSearchFactory(), searchIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException ends every path with a throw, so the return below is never
                // reached. It is there only because the compiler requires it.
                HandleSqlException(ex, mapper);
            }

            return new List<ReportExportTemplate>();
        }

        /// <summary>
        /// Gets the <see cref="ReportExportTemplate">list of all <see cref="ReportExportTemplate"/> instances.</see>
        /// </summary>
        /// <returns>
        /// <para>
        /// A list of all <see cref="ReportExportTemplate">reportExportTemplates</see> instances.
        /// </para>
        /// </returns>
        public List<ReportExportTemplate> GetAllFromReportExportTemplate()
        {
            GetAllFromReportExportTemplateSelectionFactory mapper = new GetAllFromReportExportTemplateSelectionFactory();
            try
            {
                // NullableIdentity carries no criteria, because the stored procedure takes no
                // parameters.
                NullableIdentity identity = new NullableIdentity();
                return Find(mapper, new GetAllFromReportExportTemplateFactory(), identity );
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }

            return new List<ReportExportTemplate>();
        }

        /// <summary>
        /// Gets an instance of <see cref="ReportExportTemplate">reportExportTemplate</see> that matches the specified selection criteria.
        /// </summary>
        /// <param name="idField">
        ///     <para>
        ///         The identifier of the <see cref="ReportExportTemplate">reportExportTemplate</see> to get.
        ///     </para>
        /// </param>
        /// <returns>
        ///     <para>
        ///         The instance of <see cref="ReportExportTemplate">reportExportTemplate</see> requested.
        ///     </para>
        /// </returns>
        /// <remarks>
        /// <para>
        /// An instance of <see cref="ReportExportTemplate">reportExportTemplate</see> is returned if one exists that has a
        /// ReportExportTemplateID as specified by the <paramref name="idField"/> parameter.  Otherwise,
        /// an empty (non-null) instance of <see cref="ReportExportTemplate">reportExportTemplate</see> would be
        /// returned.
        /// </para>
        /// </remarks>
        public ReportExportTemplate GetReportExportTemplateByID(int idField)
        {
            GetReportExportTemplateByIDSelectionFactory mapper = new GetReportExportTemplateByIDSelectionFactory();
            try
            {
                // When no row matches, the remarks above promise an empty, non-null instance
                // rather than null.
                return FindOne(mapper, new GetReportExportTemplateByIDFactory(), idField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }

            return new ReportExportTemplate();
        }
        #endregion

        #region CUD methods
        /// <summary>
        /// Performs action to delete an instance of <see cref="ReportExportTemplate">reportExportTemplate</see>.
        /// </summary>
        /// <param name="reportExportTemplateID"></param>
        public void Remove(int reportExportTemplateID)
        {
            ReportExportTemplateDeleteFactory mapper = new ReportExportTemplateDeleteFactory();
            try
            {
                // This calls the base overload that takes a mapper. It is not a recursive call to
                // this method.
                Remove(mapper, reportExportTemplateID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
        }

        /// <summary>
        /// Performs action to save an instance of <see cref="ReportExportTemplate">reportExportTemplate</see>.
        /// </summary>
        /// <param name="reportExportTemplate"></param>
        public void Save(ReportExportTemplate reportExportTemplate)
        {
            ReportExportTemplateUpdateFactory mapper = new ReportExportTemplateUpdateFactory();
            try
            {
                // This calls the base Save overload with the update factory. Any concurrency error
                // comes back as SqlException state 2.
                Save(mapper, reportExportTemplate);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
        }
        /// <summary>
        /// Performs action to insert an instance of <see cref="ReportExportTemplate">reportExportTemplate</see>.
        /// </summary>
        /// <param name="reportExportTemplate"></param>
        public void Add(ReportExportTemplate reportExportTemplate)
        {
            ReportExportTemplateInsertFactory mapper = new ReportExportTemplateInsertFactory();
            try
            {
                // This calls the base Add overload with the insert factory.
                Add(mapper, reportExportTemplate);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
        }
        #endregion
        #region ReportExportTemplates

        /// <summary>
        /// Gets the list of <see cref="ReportExportTemplate">reportExportTemplates</see> that match the specified identifiers.
        /// </summary>
        /// <param name="strXMLIDs">
        ///     <para>
        ///         The identifiers of the <see cref="ReportExportTemplate">reportExportTemplate[s]</see> to get.
        ///     </para>
        /// </param>
        /// <returns>
        ///     <para>
        ///         The list of <see cref="ReportExportTemplate">reportExportTemplates</see> requested.
        ///     </para>
        /// </returns>
        public List<ReportExportTemplate> GetManyReportExportTemplateByIDs(string strXMLIDs)
        {
            GetManyByIDSSelectionFactory mapper = new GetManyByIDSSelectionFactory();
            try
            {
                // The XML id list, the "ID" name, the procedure name and the empty string are
                // passed to the identity unchanged.
                GetManyByIDSSearchIdentity searchIdentity = new GetManyByIDSSearchIdentity(strXMLIDs,
                        "ID",
                        "GetManyReportExportTemplateByIDs",
                        "");

                // This reuses the GetAll row factory, so GetManyReportExportTemplateByIDs must
                // return the same columns as GetAllFromReportExportTemplate.
                return Find(mapper, new GetAllFromReportExportTemplateFactory(), searchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }

            return new List<ReportExportTemplate>();
        }

        #endregion

        /// <summary>
        /// Translates a SqlException into a repository exception and always throws. Error 50000
        /// with state 1 becomes a validation exception, state 2 becomes a concurrency exception,
        /// and anything else becomes RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // SQL Server reports 50000 for errors raised with message text instead of a message
            // id. The stored procedures use the state value to say which kind of error it is.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) //special code only created for these exceptions, so we can interrogate Message
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: //*** VALIDATION EXCEPTION ***
                            //REMARKS: the message contains the database parameter name and the error message contained in the
                            //stored procedure e.g. dbParameter:Message
                            //you first have to convert dbParameter name to the appropriate business entity name
                            //(could be 1 or more fields) and then construct a new exception containing the
                            //entity property name(s), maintaining the error message from the database
                        string[] split = ex.Errors[0].Message.Split(':');
                        // For example, "Name:must not be empty" gives split[0] "Name" and split[1]
                        // "must not be empty". Text after a second colon is dropped. The mapper
                        // throws ArgumentException for any name it does not know.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(split[0]), split[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: //*** CONCURRENCY EXCEPTION ***
                        // The database message is kept as is, and the SqlException is kept as the
                        // inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // This is reached for every error number other than 50000, and for 50000 with a state
            // other than 1 or 2.
            throw new RepositoryFailureException(ex);
        }
    }
}
