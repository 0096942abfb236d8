using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Diagnostics.CodeAnalysis;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Security.Permissions;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides methods to access all data for the Scheme Element Entity.
    /// </summary>
    public sealed class SchemeElementRepository : Repository<SchemeElement>
    {
        /// <summary>
        /// Held only for building a fresh Database object when work must run inside a transaction;
        /// the base class gets the same name through its constructor.
        /// </summary>
        private string databaseName;

        /// <summary>
        /// Initializes a new instance of the <see cref="SchemeElementRepository" /> class.
        /// </summary>
        /// <param name="databaseName">Name of the database.</param>
        public SchemeElementRepository(string databaseName) : base(databaseName)
        {
            // Cache the Database Name for use when needing to clone the Database Object Constructor for Transactions
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Gets All Many Scheme Element.
        /// </summary>
        /// <returns>generic list of scheme element</returns>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.Generic.RepositoryFailureException">Generic database access exception e.g. database connectivity problems</exception>
        public List<SchemeElement> GetAllFromSchemeElement()
        {
            // The selection factory is declared outside the try so the catch block can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> s = new GetAllFromSchemeElementSelectionFactory();

            try
            {
                var nullableIdentity = new NullableIdentity();
                // NullableIdentity carries no values; it only satisfies the generic Find signature
                // because the stored procedure takes no parameters.
                return this.Find(s, new GetAllFromSchemeElementFactory(), nullableIdentity);
            }
            catch (SqlException x)
            {
                // HandleSqlException always throws, so control never returns here normally.
                this.HandleSqlException(x, s);
            }

            // Never reached, because HandleSqlException throws on every path; the return only
            // satisfies the compiler's definite-return rule.
            return new List<SchemeElement>();
        }

        /// <summary>
        /// Selects a SchemeElement Entity based on its primary identifier.
        /// </summary>
        /// <param name="analysisCodeField">Analysis Code of the SchemeElement</param>
        /// <param name="digestCodeField">Digest Code of the SchemeElement</param>
        /// <param name="locationIDField">Location ID of the SchemeElement</param>
        /// <returns>Fetched SchemeElement entity</returns>
        /// <exception cref="RepositoryFailureException">Generic database access exception e.g. database connectivity problems</exception>
        public SchemeElement GetSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationID(String analysisCodeField, String digestCodeField, Int32 locationIDField)
        {
            // Typed on the identity class so the factory can read all three key parts when
            // building the command.
            ISelectionFactory<GetSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDIdentity> s =
                new GetSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDSelectionFactory();

            try
            {
                // The three values together form the composite key: analysis code, digest code and
                // location ID.
                var getSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDIdentity = new GetSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDIdentity(analysisCodeField, digestCodeField, locationIDField);
                return this.FindOne(s, new GetSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDFactory(), getSchemeElementByAnalysisCodeAndByDigestCodeAndByLocationIDIdentity);
            }
            catch (SqlException ex)
            {
                // Any SqlException is rethrown as a repository exception; a missing row is not
                // reported through this path.
                this.HandleSqlException(ex, s);
            }

            // Never reached, since HandleSqlException always throws; it is not a "not found"
            // result.
            return new SchemeElement();
        }

        /// <summary>
        /// Gets SchemeElement by SchemeElementID.
        /// </summary>
        /// <param name="schemeElementIDField">The Scheme Element ID.</param>
        /// <returns>SchemeElement</returns>
        public SchemeElement GetSchemeElementBySchemeElementID(Int32 schemeElementIDField)
        {
            ISelectionFactory<Int32> s =
                new GetSchemeElementBySchemeElementIDSelectionFactory();

            try
            {
                // The plain Int32 ID serves as the identity, so no wrapper class is needed for a
                // single key.
                return this.FindOne(s, new GetSchemeElementBySchemeElementIDFactory(), schemeElementIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, s);
            }

            // Never reached; HandleSqlException throws on every branch.
            return new SchemeElement();
        }

        /// <summary>
        /// Get list of scheme elements by schemeElementIDs.
        /// </summary>
        /// <param name="schemeElementIDs">Scheme Element IDs</param>
        /// <returns>Scheme Element List</returns>
        public List<SchemeElement> GetManySchemeElementBySchemeElementIDs(String schemeElementIDs)
        {
            // The IDs arrive as one string; how it is split into values is decided by the stored
            // procedure, not here.
            ISelectionFactory<String> s =
                new GetManySchemeElementsBySchemeElementIDsSelectionFactory();

            try
            {
                // This reuses the single-row GetSchemeElementBySchemeElementIDFactory, so every
                // returned row must have the columns that factory reads.
                return this.Find(s, new GetSchemeElementBySchemeElementIDFactory(), schemeElementIDs);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, s);
            }

            // Never reached; HandleSqlException always throws.
            return new List<SchemeElement>();
        }

        /// <summary>
        /// Gets list of scheme elements by search conditions.
        /// </summary>
        /// <param name="schemeName">The scheme name.</param>
        /// <param name="active">Is Active.</param>
        /// <param name="schemeElementFlags">Scheme element flags.</param>
        /// <param name="schemeElementFlagsOperator">The scheme element flags operator.</param>
        /// <param name="locationID">The Location ID.</param>
        /// <param name="allowNegatives">Indicates whether the element enter negative values.</param>
        /// <param name="analysisCode">The Analysis Code.</param>
        /// <param name="detectionLimit">The detection limit.</param>
        /// <param name="digestCode">The digest Code.</param>
        /// <param name="elementID">The element ID</param>
        /// <param name="elementName">Name of the element.</param>
        /// <param name="elementSymbol">The element symbol.</param>
        /// <param name="equationID">The equation ID.</param>
        /// <param name="reportOrder">The order in which the element is reported.</param>
        /// <param name="schemeID">The scheme ID.</param>
        /// <param name="unitID">The unit ID.</param>
        /// <param name="resultIncrement">The result increment.</param>
        /// <param name="printWorkSheet">Indicates whether the element will print work sheet.</param>
        /// <param name="significantFigure">The significant figure.</param>
        /// <param name="weightColumn">The weight column.</param>
        /// <param name="multipleLocationIDs">Multiple Location IDs</param>
        /// <param name="schemeFlags">Scheme flags</param>
        /// <param name="schemeFlagsOperator">Pass 2 to be used OR operator with SchemeFlags and pass 1 be used AND operator.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortBy">The sort by.</param>
        /// <returns>List of SchemeElements</returns>
        public List<SchemeElement> GetSchemeElementSearch(
            String schemeName,
            Boolean? active,
            Int32? schemeElementFlags,
            Int32? schemeElementFlagsOperator,
            Int32? locationID,
            Boolean? allowNegatives,
            String analysisCode,
            String detectionLimit,
            String digestCode,
            Int32? elementID,
            String elementName,
            String elementSymbol,
            Int32? equationID,
            Int32? reportOrder,
            Int32? schemeID,
            Int32? unitID,
            String resultIncrement,
            Boolean? printWorkSheet,
            Int32? significantFigure,
            String weightColumn,
            String multipleLocationIDs,
            Int32? schemeFlags,
            Int32? schemeFlagsOperator,
            Int32? currentPage,
            Int32? pageSize,
            String sortBy)
        {
            // All 26 search values travel in one identity object so the selection factory can map
            // each one to a parameter.
            ISelectionFactory<GetSchemeElementSearchIdentity> s =
                new GetSchemeElementSearchSelectionFactory();

            try
            {
                // The arguments are positional and must follow the constructor's order exactly;
                // swapping two values of the same type still compiles but filters on the wrong
                // column.
                var getSchemeElementSearchIdentity = new GetSchemeElementSearchIdentity(
                schemeName,
                active,
                schemeElementFlags,
                schemeElementFlagsOperator,
                locationID,
                allowNegatives,
                analysisCode,
                detectionLimit,
                digestCode,
                elementID,
                elementName,
                elementSymbol,
                equationID,
                reportOrder,
                schemeID,
                unitID,
                resultIncrement,
                printWorkSheet,
                significantFigure,
                weightColumn,
                multipleLocationIDs,
                schemeFlags,
                schemeFlagsOperator,
                currentPage,
                pageSize,
                sortBy);
                // Paging and sorting are passed to the procedure, so the list holds at most one
                // page of rows.
                return this.Find(s, new GetSchemeElementSearchFactory(), getSchemeElementSearchIdentity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, s);
            }

            // Never reached; HandleSqlException always throws.
            return new List<SchemeElement>();
        }

        /// <summary>
        /// Adds the specified scheme element.
        /// </summary>
        /// <param name="schemeElement">The scheme element.</param>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.Generic.RepositoryFailureException">Generic database access exception e.g. database connectivity problems</exception>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.Generic.RepositoryValidationException">Database validation exception e.g. foreign key constraint violation</exception>
        public void Add(SchemeElement schemeElement)
        {
            // The insert factory also acts as the mapper that turns a failing parameter name into
            // an entity property name.
            SchemeElementInsertFactory i = new SchemeElementInsertFactory();

            try
            {
                // This calls the base class Add overload that takes a factory, not this method
                // recursively.
                this.Add(i, schemeElement);
            }
            catch (SqlException x)
            {
                // A validation error raised by the insert procedure is reported against the
                // matching SchemeElement property.
                this.HandleSqlException(x, i);
            }
        }

        /// <summary>
        /// Removes the specified scheme element.
        /// </summary>
        /// <param name="schemeElementID">The scheme element id.</param>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.Generic.RepositoryFailureException">Generic database access exception e.g. database connectivity problems</exception>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.Generic.RepositoryValidationException">Database validation exception e.g. foreign key constraint violation</exception>
        public void Remove(Int32 schemeElementID)
        {
            // Removal goes by ID only, so the caller does not need a loaded entity.
            IDeleteFactory<Int32> d = new SchemeElementDeleteFactory();

            try
            {
                // This calls the base class Remove overload with the delete factory, not this
                // method.
                this.Remove(d, schemeElementID);
            }
            catch (SqlException x)
            {
                this.HandleSqlException(x, d);
            }
        }

        /// <summary>
        /// Saves the specified scheme element.
        /// </summary>
        /// <param name="schemeElement">The scheme element.</param>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.Generic.RepositoryFailureException">Generic database access exception e.g. database connectivity problems</exception>
        /// <exception cref="BraveNor.LIMS.DAL.DataAccess.Generic.RepositoryValidationException">Database validation exception e.g. foreign key constraint violation</exception>
        public void Save(SchemeElement schemeElement)
        {
            // Its MapDbParameterToBusinessEntityProperty covers every parameter the update command
            // sends.
            SchemeElementUpdateFactory u = new SchemeElementUpdateFactory();

            try
            {
                // This calls the base class Save overload with the update factory; a concurrency
                // clash surfaces as ConcurrencyViolationException.
                this.Save(u, schemeElement);
            }
            catch (SqlException x)
            {
                this.HandleSqlException(x, u);
            }
        }

        /// <summary>
        /// Get list of scheme elements by schemeIDs.
        /// </summary>
        /// <param name="schemeIDs">Scheme IDs.</param>
        /// <param name="dbTransaction">DbTransaction</param>
        /// <returns>Scheme Element list</returns>
        public List<SchemeElement> GetManySchemeElementsBySchemeIDs(String schemeIDs, DbTransaction dbTransaction = null)
        {
            // The transaction is optional; with null the query runs outside any transaction.
            ISelectionFactory<String> s =
                new GetManySchemeElementsBySchemeIDSelectionFactory();

            try
            {
                // Passing the caller's transaction lets the read see uncommitted changes made
                // earlier in the same unit of work.
                return this.Find(s, new GetManySchemeElementsBySchemeIDFactory(), schemeIDs, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, s);
            }

            // Never reached; HandleSqlException always throws.
            return new List<SchemeElement>();
        }

        /// <summary>
        /// Gets list of scheme elements by XML.
        /// </summary>
        /// <param name="itemXML">Scheme element in XML format.</param>
        /// <returns>Scheme Element list</returns>
        public List<SchemeElement> ProcessManySchemeElementXML(String itemXML)
        {
            // The XML is passed to the stored procedure as a single string, and the rows it
            // returns come back as entities.
            ISelectionFactory<String> s =
                new ProcessManySchemeElementXMLSelectionFactory();

            try
            {
                // The XML itself is not checked here; a malformed document surfaces as a
                // SqlException from the procedure.
                return this.Find(s, new ProcessManySchemeElementXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, s);
            }

            // Never reached; HandleSqlException always throws.
            return new List<SchemeElement>();
        }

        /// <remarks>
        /// State attribute must be specified with ErrorLog Severity levels to distinguish between
        /// validation and concurrency errors. 
        /// </remarks>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // SQL Server uses error number 50000 for user-defined RAISERROR messages with no
            // message ID; any other number is a system error and is treated as a general failure.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The procedure's RAISERROR state tells the kinds of error apart: 1 for
                // validation, 2 for concurrency, anything else for failure.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:  // Validation Error State
                        // The message must take the form "parameterName:text". If there is no
                        // colon, errorText[1] throws IndexOutOfRangeException in place of a
                        // validation exception, and an extra colon cuts the text at the second
                        // colon. For example, "unitID:Unit not found" gives property UnitID and
                        // text "Unit not found".
                        String[] errorText = ex.Errors[0].Message.Split(':');
                        // The parameter name must be known to the mapper, otherwise
                        // ArgumentException replaces the validation error.
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(errorText[0]), errorText[1], ex);

                    // Concurrency is reported with the full server message, with no property
                    // mapping.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:  // Concurrency Error State
                        throw new ConcurrencyViolationException(ex.Message, ex);

                    default:
                        throw new RepositoryFailureException(ex);
                }
            }
            else
            {
                // The original SqlException is kept as the inner exception in every branch.
                throw new RepositoryFailureException(ex);
            }
        }

        /// <summary>
        /// Gets the Scheme Element by Method Code.
        /// </summary>
        /// <param name="locationID">The location identifier.</param>
        /// <param name="methodCode">The method code.</param>
        public List<SchemeElement> GetSchemeElementsByMethodCode(int locationID, string methodCode)
        {
            // The search identity is reused here so no new identity class is needed for two
            // values.
            ISelectionFactory<GetSchemeElementSearchIdentity> s =
                new GetSchemeElementsByMethodCodeSelectionFactory();

            try
            {
                // Only position 5 (locationID) and position 7 are filled; the method code travels
                // in the position the general search uses for the analysis code.
                var identity = new GetSchemeElementSearchIdentity(
                    null, null, null, null, locationID, null, methodCode, null, null,
                    null, null, null, null, null, null, null, null, null, null,
                    null, null, null, null, null, null, null);

                // Rows are built with the factory used for the scheme-ID lookup, so the
                // procedure's result columns must match that factory.
                return this.Find(s, new GetManySchemeElementsBySchemeIDFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, s);
            }

            return new List<SchemeElement>();
        }
    }
}
