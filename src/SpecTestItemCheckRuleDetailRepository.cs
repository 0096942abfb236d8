/*
 * Handles reading and writing SpecTestItemCheckRuleDetail rows, and holds command and row-building
 * helpers for SpecTestItemCheckRule rows. Each public repository method follows the same path. It
 * creates a command factory, hands it to an inherited Repository method (Find, FindOne, Add,
 * Remove or Save), and passes any SqlException to HandleSqlException. HandleSqlException turns the
 * error into a repository exception and uses the same factory to translate a failing
 * stored-procedure parameter name into an entity property name. The internal classes build
 * stored-procedure DbCommands from entities or search criteria, or turn the reader's current row
 * into a SpecTestItemCheckRule. Every command is a named stored procedure, so parameter and column
 * names here must match the database exactly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides all Read/Write database interaction for the object SpecTestItemCheckRuleDetail
    /// </summary>
    public sealed class SpecTestItemCheckRuleDetailRepository : Repository<SpecTestItemCheckRuleDetail>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="databaseName">The database name</param>
        public SpecTestItemCheckRuleDetailRepository(string databaseName) : base(databaseName)
        {

        }

        /// <summary>
        /// Returns All record from the table SpecTestItemCheckRuleDetail
        /// </summary>
        /// <returns>List&lt;SpecTestItemCheckRuleDetail&gt;</returns>
        public List<SpecTestItemCheckRuleDetail> GetAllFromSpecTestItemCheckRuleDetail()
        {
            // The factory is declared before the try so the catch block can pass it to
            // HandleSqlException as the name mapper. Because it is passed as an
            // IDbToBusinessEntityNameMapper, ISelectionFactory must be convertible to that
            // interface for this to compile.
            ISelectionFactory<NullableIdentity> command = new GetAllFromSpecTestItemCheckRuleDetailSelectionFactory();
            try
            {
                // The all-rows query takes no criteria, so an empty NullableIdentity fills the
                // typed key slot that Find requires.
                NullableIdentity nullableIdentity = new NullableIdentity();
                // Find pairs two factories: the selection factory builds the stored-procedure
                // call, and the row factory builds each SpecTestItemCheckRuleDetail from a result
                // row.
                return Find(command, new GetAllFromSpecTestItemCheckRuleDetailFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                // HandleSqlException throws on every path, so an SqlException always leaves this
                // method as one of the repository exception types, not as a raw SqlException.
                HandleSqlException(ex, command);
            }

            // The compiler requires a value on every path and cannot see that HandleSqlException
            // always throws. A caught SqlException therefore never reaches this empty list.
            return new List<SpecTestItemCheckRuleDetail>();

        }

        /// <summary>
        /// Returns One record for the SpecTestItemCheckRuleDetail table in the database where SpecTestItemCheckRuleDetailID == uSpecTestItemCheckRuleDetailID.
        /// </summary>
        /// <record><param name="SpecTestItemCheckRuleDetailID">This is the SpecTestItemCheckRuleDetailID table's primary key</param></record>
        /// <returns>Record with specific SpecTestItemCheckRuleDetailID</returns>
        public SpecTestItemCheckRuleDetail GetSpecTestItemCheckRuleDetailBySpecTestItemCheckRuleDetailID(int SpecTestItemCheckRuleDetailIDField)
        {
            // The selection factory takes a plain int key and is created outside the try for the
            // same reason as in the all-rows query: the catch needs it as the mapper.
            ISelectionFactory<int> command = new GetSpecTestItemCheckRuleDetailBySpecTestItemCheckRuleDetailIDSelectionFactory();
            try
            {
                // FindOne returns a single entity for the key. The primary-key value goes straight
                // through as the command's identity with no validation here, so zero or negative
                // ids reach the stored procedure unchanged.
                return FindOne(command, new GetSpecTestItemCheckRuleDetailBySpecTestItemCheckRuleDetailIDFactory(), SpecTestItemCheckRuleDetailIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, command);
            }

            // This line only satisfies the compiler's return rule; after an SqlException the
            // helper has already thrown, so callers never receive a blank entity from this path.
            return new SpecTestItemCheckRuleDetail();
        }

        /// <summary>
        /// Returns a list of records from the SpecTestItemCheckRuleDetail table based on the given criteria (currentPage, pageSize and sortBy).
        /// </summary>
        /// <record><param name="specTestItemCheckRuleDetailID">This is the SpecTestItemCheckRuleDetail table's primary key</param></record>
        /// <returns>Records matching the criteria with all fields from SpecTestItemCheckRuleDetail</returns>
        public List<SpecTestItemCheckRuleDetail> GetSpecTestItemCheckRuleDetailSearch(int? specTestItemCheckRuleDetailID, int? specTestItemCheckRuleID, int? specID, short? displayOrder, string operatorBitwise, string source, string fieldName, string _operator, string operand, string condition, string equation, string comment, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            // A single search procedure serves all criteria combinations. The selection factory
            // turns the identity object built below into its parameters.
            ISelectionFactory<GetSpecTestItemCheckRuleDetailSearchIdentity> command = new GetSpecTestItemCheckRuleDetailSearchSelectionFactory();
            try
            {

                // Positional copy of all sixteen arguments. The identity's constructor must keep
                // this exact order, because several neighbouring arguments share a type (many
                // strings and int? values), and a swap would still compile while sending a value
                // to the wrong parameter.
                GetSpecTestItemCheckRuleDetailSearchIdentity searchIdentity = new GetSpecTestItemCheckRuleDetailSearchIdentity(specTestItemCheckRuleDetailID, specTestItemCheckRuleID, specID, displayOrder, operatorBitwise, source, fieldName, _operator, operand, condition, equation, comment, flags, currentPage, pageSize, sortBy);
                // Null criteria are passed through in the identity rather than dropped here; any
                // filtering or paging based on them, including currentPage, pageSize and sortBy,
                // happens in the stored procedure.
                return Find(command, new GetSpecTestItemCheckRuleDetailSearchFactory(), searchIdentity, null);
            }
            catch (SqlException ex)
            {
                // Validation and concurrency errors raised by the search procedure are mapped
                // through the search selection factory's parameter names, not the entity's.
                HandleSqlException(ex, command);
            }
            // Only reached in the compiler's view; HandleSqlException throws before control gets
            // here.
            return new List<SpecTestItemCheckRuleDetail>();
        }

        /// <summary>
        /// Creates a record in the database based on the object given, inserting each property value into a field in the record
        /// </summary>
        /// <param name="specTestItemCheckRuleDetail">SpecTestItemCheckRuleDetail object that will be saved to the database</param>
        public void Add(SpecTestItemCheckRuleDetail specTestItemCheckRuleDetail)
        {
            // The concrete insert factory is also passed to HandleSqlException, so it must
            // implement IDbToBusinessEntityNameMapper. That lets a validation error name the
            // entity property that failed.
            SpecTestItemCheckRuleDetailInsertFactory factory = new SpecTestItemCheckRuleDetailInsertFactory();
            try
            {
                // The inherited Add returns nothing here. A failed insert is reported only by the
                // exception that HandleSqlException throws, never by a return value.
                Add(factory, specTestItemCheckRuleDetail, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Permanantly removes a record from the database where SpecTestItemCheckRuleDetailID == uSpecTestItemCheckRuleDetailID
        /// </summary>
        /// <record><param name="SpecTestItemCheckRuleDetailID">This is the SpecTestItemCheckRuleDetailID table's primary key</param></record>
        public void Remove(int SpecTestItemCheckRuleDetailID)
        {
            // The factory is typed as IDeleteFactory<int> and still passed as a name mapper, which
            // compiles only if that interface converts to IDbToBusinessEntityNameMapper.
            IDeleteFactory<int> factory = new SpecTestItemCheckRuleDetailDeleteFactory();
            try
            {
                // The explicit type argument int matches the key type of the delete factory; the
                // key is sent as given without checking whether the row exists.
                Remove<int>(factory, SpecTestItemCheckRuleDetailID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Updates a record in the database based on the object given, updating the record with each property's value.
        /// </summary>
        /// <param name="specTestItemCheckRuleDetail">SpecTestItemCheckRuleDetail object that will be saved to the database</param>
        public void Save(SpecTestItemCheckRuleDetail specTestItemCheckRuleDetail)
        {
            // The update factory below is created per call and keeps no state, so a new instance
            // each time is cheap and cannot leak values between saves.
            SpecTestItemCheckRuleDetailUpdateFactory factory = new SpecTestItemCheckRuleDetailUpdateFactory();
            try
            {
                // Save sends every column of the given object through the update procedure, so
                // properties left null on the object are sent as parameters without a value rather
                // than skipped.
                Save(factory, specTestItemCheckRuleDetail, null);
            }
            catch (SqlException ex)
            {
                // A validation message such as "comment:too long" is mapped here through the
                // update factory's switch, so the thrown exception names the Comment property.
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Returns a list of record from the SpecTestItemCheckRuleDetail table, deserialized from a xml field, (ItemXML)
        /// </summary>
        /// <record><param name="Xml">The ItemXML xml field to deserilaze</param></record>
        /// <returns>Returns a list of records based on the criteria. It uses a stored prodecure the process the xml data doing an inner join with the table</returns>
        public List<SpecTestItemCheckRuleDetail> ProcessManySpecTestItemCheckRuleDetailXML(string itemXML)
        {
            // The XML text is used directly as the command's identity; the method neither parses
            // nor checks it, so malformed XML only shows up as an SqlException from the procedure.
            ISelectionFactory<string> command = new ProcessManySpecTestItemCheckRuleDetailXMLSelectionFactory();
            try
            {
                // Rows come back through a row factory specific to the XML procedure, so that
                // procedure's result columns must match what that factory reads.
                return Find(command, new ProcessManySpecTestItemCheckRuleDetailXMLFactory(), itemXML, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, command);
            }

            // Present for the compiler only; an SqlException has already been rethrown by the
            // helper.
            return new List<SpecTestItemCheckRuleDetail>();
        }

        /// <summary>
        /// Analyzes the validation codes provided by the database and responds appropriately depending on how the code should be managed.
        /// </summary>
        /// <param name="ex">The error thrown by database containing the error code</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised by user code in the database are examined further; any other SQL
            // error number skips straight to the generic failure below.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // For user-raised errors the error State selects the exception type; states other
                // than the two handled cases leave the switch without throwing and reach the
                // generic failure.
                switch (ex.State)
                {
                    // The first error's message must have the form parameter:text. For example,
                    // "specID:must exist" splits into "specID" and "must exist". Text after a
                    // second colon lands in a third element and is not included in the exception.
                    case SQLServer.ErrorCodes.ValidationError:
                        //Splitting out validation code
                        string[] errorSplit = ex.Errors[0].Message.Split(':');
                        // The parameter part is translated by the mapper, so "specID" becomes
                        // "SpecID" for the update factory. A name the mapper does not know makes
                        // it throw ArgumentException instead of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorSplit[0]), errorSplit[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // The whole SQL message, not the split form, goes into the concurrency
                        // exception, with the SqlException kept as its inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Every remaining case ends here, including user-raised errors whose State is neither
            // validation nor concurrency. The original SqlException is wrapped so the caller still
            // has its details.
            throw new RepositoryFailureException(ex);
        }

        /// <summary>
        /// Provides a list of SpecTestItemCheckRuleDetail records based on the two parameters.
        /// </summary>
        /// <record><param name="strXMLID">This is the XLM value submited</param></record>
        /// <record><param name="strFieldName">This is the name of the field from the table to be used in the where clause</param></record>
        /// <returns>Records matching the submitted IDs</returns>
        public List<SpecTestItemCheckRuleDetail> GetManySpecTestItemCheckRuleDetailByIDs(string strXMLID, string strFieldName)
        {
            // A shared, non-entity-specific selection factory serves the by-IDs lookup; the
            // entity-specific part comes from the values in the identity below.
            ISelectionFactory<GetManyByIDSSearchIdentity> command = new GetManyByIDSSelectionFactory();
            try
            {
                // The identity carries the submitted XML id list, the column name to filter on,
                // and the literal name "GetManySpecTestItemCheckRuleDetailByIDs". That literal is
                // the only thing tying this shared factory to this entity, so it must stay in step
                // with the database.
                GetManyByIDSSearchIdentity searchIdentity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManySpecTestItemCheckRuleDetailByIDs", "");
                // The field name is passed through as given, so a column name the database does
                // not accept fails as an SqlException rather than being checked here.
                return Find(command, new GetManySpecTestItemCheckRuleDetailByIDsFactory(), searchIdentity, null);
            }
            catch (SqlException ex)
            {
                // Errors from the shared factory are mapped with its own parameter names.
                HandleSqlException(ex, command);
            }

            // As in the other queries, this return exists only to satisfy the compiler.
            return new List<SpecTestItemCheckRuleDetail>();
        }

    }

    /// <summary>
    /// Provides behaviours to build data access objects to mapp the object of type SpecTestItemCheckRuleDetail into a SQL based table called SpecTestItemCheckRuleDetail
    /// </summary>
    internal class SpecTestItemCheckRuleDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SpecTestItemCheckRuleDetail>
    {
        public SpecTestItemCheckRuleDetailUpdateFactory()
        {
        }

        /// <summary>
        /// Builds the call to the UpdateSpecTestItemCheckRuleDetail procedure, adding one input
        /// parameter for each of the eighteen entity properties it sends. The parameter names must
        /// match both the procedure and the cases in MapDbParameterToBusinessEntityProperty.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, SpecTestItemCheckRuleDetail specTestItemCheckRuleDetail)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateSpecTestItemCheckRuleDetail");
            // The three identifier columns are always sent with their values and have no null
            // branch, so zero ids are sent as zero rather than as an empty parameter.
            db.AddInParameter(cmd, "specTestItemCheckRuleDetailID", DbType.Int32, specTestItemCheckRuleDetail.SpecTestItemCheckRuleDetailID);
            db.AddInParameter(cmd, "specTestItemCheckRuleID", DbType.Int32, specTestItemCheckRuleDetail.SpecTestItemCheckRuleID);
            db.AddInParameter(cmd, "specID", DbType.Int32, specTestItemCheckRuleDetail.SpecID);
            // Each nullable property follows the same pattern. If it has a value, the parameter is
            // added with that value and type; otherwise the overload without a value is used, so
            // the parameter still appears in the call but carries no value.
            if (specTestItemCheckRuleDetail.DisplayOrder != null)
            {
                db.AddInParameter(cmd, "displayOrder", DbType.Int16, specTestItemCheckRuleDetail.DisplayOrder);
            }
            else
            {
                // Adding the parameter even when empty keeps every parameter the procedure expects
                // present in the call, whatever the object holds.
                db.AddInParameter(cmd, "displayOrder", DbType.Int16);
            }
            // The null test only catches null strings; an empty string is not null and is sent as
            // an actual empty value.
            if (specTestItemCheckRuleDetail.OperatorBitwise != null)
            {
                db.AddInParameter(cmd, "operatorBitwise", DbType.String, specTestItemCheckRuleDetail.OperatorBitwise);
            }
            else
            {
                db.AddInParameter(cmd, "operatorBitwise", DbType.String);
            }
            if (specTestItemCheckRuleDetail.Source != null)
            {
                db.AddInParameter(cmd, "source", DbType.String, specTestItemCheckRuleDetail.Source);
            }
            else
            {
                db.AddInParameter(cmd, "source", DbType.String);
            }
            if (specTestItemCheckRuleDetail.FieldName != null)
            {
                db.AddInParameter(cmd, "fieldName", DbType.String, specTestItemCheckRuleDetail.FieldName);
            }
            else
            {
                db.AddInParameter(cmd, "fieldName", DbType.String);
            }
            if (specTestItemCheckRuleDetail.Operator != null)
            {
                db.AddInParameter(cmd, "operator", DbType.String, specTestItemCheckRuleDetail.Operator);
            }
            else
            {
                db.AddInParameter(cmd, "operator", DbType.String);
            }
            if (specTestItemCheckRuleDetail.Operand != null)
            {
                db.AddInParameter(cmd, "operand", DbType.String, specTestItemCheckRuleDetail.Operand);
            }
            else
            {
                db.AddInParameter(cmd, "operand", DbType.String);
            }
            if (specTestItemCheckRuleDetail.Condition != null)
            {
                db.AddInParameter(cmd, "condition", DbType.String, specTestItemCheckRuleDetail.Condition);
            }
            else
            {
                db.AddInParameter(cmd, "condition", DbType.String);
            }
            if (specTestItemCheckRuleDetail.Equation != null)
            {
                db.AddInParameter(cmd, "equation", DbType.String, specTestItemCheckRuleDetail.Equation);
            }
            else
            {
                db.AddInParameter(cmd, "equation", DbType.String);
            }
            if (specTestItemCheckRuleDetail.Comment != null)
            {
                db.AddInParameter(cmd, "comment", DbType.String, specTestItemCheckRuleDetail.Comment);
            }
            else
            {
                db.AddInParameter(cmd, "comment", DbType.String);
            }
            if (specTestItemCheckRuleDetail.Flags != null)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, specTestItemCheckRuleDetail.Flags);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            // SpecElementID is sent on update although it is not among the search method's
            // criteria, so it can be changed through Save but not filtered on.
            if (specTestItemCheckRuleDetail.SpecElementID != null)
            {
                db.AddInParameter(cmd, "specElementID", DbType.Int32, specTestItemCheckRuleDetail.SpecElementID);
            }
            else
            {
                db.AddInParameter(cmd, "specElementID", DbType.Int32);
            }
            // The created and last-updated audit values come from the object as they are. This
            // factory fills in no user names or timestamps, so the caller must set them before
            // Save.
            if (specTestItemCheckRuleDetail.CreatedBy != null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, specTestItemCheckRuleDetail.CreatedBy);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            if (specTestItemCheckRuleDetail.CreatedOn != null)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, specTestItemCheckRuleDetail.CreatedOn);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            if (specTestItemCheckRuleDetail.LastUpdatedOn != null)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, specTestItemCheckRuleDetail.LastUpdatedOn);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            if (specTestItemCheckRuleDetail.LastUpdatedBy != null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, specTestItemCheckRuleDetail.LastUpdatedBy);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }

            // The command is returned unexecuted; the inherited Save is responsible for running
            // it.
            return cmd;

        }

        /// <summary>
        /// Converts a stored-procedure parameter name from a validation error into the matching
        /// entity property name, so callers can show the error against the right field.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive: "fieldName" maps to "FieldName", but
            // "FieldName" or "fieldname" falls to the default branch and throws.
            switch (dbParameter)
            {
                case "specTestItemCheckRuleDetailID":
                    return "SpecTestItemCheckRuleDetailID";
                case "specTestItemCheckRuleID":
                    return "SpecTestItemCheckRuleID";
                case "specID":
                    return "SpecID";
                case "displayOrder":
                    return "DisplayOrder";
                case "operatorBitwise":
                    return "OperatorBitwise";
                case "source":
                    return "Source";
                case "fieldName":
                    return "FieldName";
                case "operator":
                    return "Operator";
                case "operand":
                    return "Operand";
                case "condition":
                    return "Condition";
                case "equation":
                    return "Equation";
                case "comment":
                    return "Comment";
                case "flags":
                    return "Flags";
                case "specElementID":
                    return "SpecElementID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                default:
                    // Any name outside the eighteen update parameters throws ArgumentException,
                    // with the unmatched name as its parameter name. The format call has no
                    // arguments, so the resource text is used as it stands.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    /// <summary>
    /// Turns one row of the all-rules result into a SpecTestItemCheckRule; the same ten columns are
    /// read in each of the rule row factories.
    /// </summary>
    internal class GetAllFromSpecTestItemCheckRuleFactory : IDomainObjectFactory<SpecTestItemCheckRule>
    {
        /// <summary>
        /// Reads only the reader's current row and never calls Read, so the caller controls the row
        /// loop.
        /// </summary>
        public SpecTestItemCheckRule Construct(IDataReader reader)
        {
            // A fresh entity is created per row, so a DBNull column simply leaves that property at
            // the value the entity's constructor gives it.
            SpecTestItemCheckRule specTestItemCheckRule = new SpecTestItemCheckRule();

            // Columns are found by name, so the column order in the result set does not matter. A
            // missing column makes GetOrdinal throw instead of leaving the property unset.
            int intSpecTestItemCheckRuleIDColumnIndex = reader.GetOrdinal("SpecTestItemCheckRuleID");
            if (!reader.IsDBNull(intSpecTestItemCheckRuleIDColumnIndex))
                specTestItemCheckRule.SpecTestItemCheckRuleID = reader.GetInt32(intSpecTestItemCheckRuleIDColumnIndex);

            int intSpecIDColumnIndex = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(intSpecIDColumnIndex))
                specTestItemCheckRule.SpecID = reader.GetInt32(intSpecIDColumnIndex);

            // GetInt16 expects a smallint column; if the procedure returns DisplayOrder as a wider
            // integer type, the typed read fails rather than converting.
            int intDisplayOrderColumnIndex = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(intDisplayOrderColumnIndex))
                specTestItemCheckRule.DisplayOrder = reader.GetInt16(intDisplayOrderColumnIndex);

            int intActionColumnIndex = reader.GetOrdinal("Action");
            if (!reader.IsDBNull(intActionColumnIndex))
                specTestItemCheckRule.Action = reader.GetString(intActionColumnIndex);

            int intActionTypeColumnIndex = reader.GetOrdinal("ActionType");
            if (!reader.IsDBNull(intActionTypeColumnIndex))
                specTestItemCheckRule.ActionType = reader.GetString(intActionTypeColumnIndex);

            int intFlagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(intFlagsColumnIndex))
                specTestItemCheckRule.Flags = reader.GetInt32(intFlagsColumnIndex);

            int intCreatedByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(intCreatedByColumnIndex))
                specTestItemCheckRule.CreatedBy = reader.GetString(intCreatedByColumnIndex);

            int intCreatedOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(intCreatedOnColumnIndex))
                specTestItemCheckRule.CreatedOn = reader.GetDateTime(intCreatedOnColumnIndex);

            int intLastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(intLastUpdatedByColumnIndex))
                specTestItemCheckRule.LastUpdatedBy = reader.GetString(intLastUpdatedByColumnIndex);

            int intLastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(intLastUpdatedOnColumnIndex))
                specTestItemCheckRule.LastUpdatedOn = reader.GetDateTime(intLastUpdatedOnColumnIndex);

            // The entity is returned with every property that had a non-null column filled in.
            return specTestItemCheckRule;

        }
    }
    /// <summary>
    /// Builds the parameterless call to the GetAllFromSpecTestItemCheckRule procedure.
    /// </summary>
    internal sealed class GetAllFromSpecTestItemCheckRuleSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromSpecTestItemCheckRuleSelectionFactory()
        {
        }

        /// <summary>
        /// The identity argument is ignored; it exists only because the selection-factory interface
        /// requires a typed argument.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSpecTestItemCheckRule");

        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters to map, every call throws ArgumentException. A validation error
            // mapped through this factory therefore surfaces as ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

        }
    }
    /// <summary>
    /// Row factory for the by-IDs rule lookup; it reads the same columns with the same DBNull
    /// handling as the all-rules factory.
    /// </summary>
    internal class GetManySpecTestItemCheckRuleByIDsFactory : IDomainObjectFactory<SpecTestItemCheckRule>
    {

        /// <summary>
        /// Each column is read independently, so a row with only the key filled still yields an
        /// entity, with the other properties left at their defaults.
        /// </summary>
        public SpecTestItemCheckRule Construct(IDataReader reader)
        {
            SpecTestItemCheckRule specTestItemCheckRule = new SpecTestItemCheckRule();

            int intSpecTestItemCheckRuleIDColumnIndex = reader.GetOrdinal("SpecTestItemCheckRuleID");
            if (!reader.IsDBNull(intSpecTestItemCheckRuleIDColumnIndex))
                specTestItemCheckRule.SpecTestItemCheckRuleID = reader.GetInt32(intSpecTestItemCheckRuleIDColumnIndex);

            int intSpecIDColumnIndex = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(intSpecIDColumnIndex))
                specTestItemCheckRule.SpecID = reader.GetInt32(intSpecIDColumnIndex);

            int intDisplayOrderColumnIndex = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(intDisplayOrderColumnIndex))
                specTestItemCheckRule.DisplayOrder = reader.GetInt16(intDisplayOrderColumnIndex);

            int intActionColumnIndex = reader.GetOrdinal("Action");
            if (!reader.IsDBNull(intActionColumnIndex))
                specTestItemCheckRule.Action = reader.GetString(intActionColumnIndex);

            int intActionTypeColumnIndex = reader.GetOrdinal("ActionType");
            if (!reader.IsDBNull(intActionTypeColumnIndex))
                specTestItemCheckRule.ActionType = reader.GetString(intActionTypeColumnIndex);

            int intFlagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(intFlagsColumnIndex))
                specTestItemCheckRule.Flags = reader.GetInt32(intFlagsColumnIndex);

            int intCreatedByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(intCreatedByColumnIndex))
                specTestItemCheckRule.CreatedBy = reader.GetString(intCreatedByColumnIndex);

            int intCreatedOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(intCreatedOnColumnIndex))
                specTestItemCheckRule.CreatedOn = reader.GetDateTime(intCreatedOnColumnIndex);

            int intLastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(intLastUpdatedByColumnIndex))
                specTestItemCheckRule.LastUpdatedBy = reader.GetString(intLastUpdatedByColumnIndex);

            int intLastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(intLastUpdatedOnColumnIndex))
                specTestItemCheckRule.LastUpdatedOn = reader.GetDateTime(intLastUpdatedOnColumnIndex);

            return specTestItemCheckRule;

        }

    }
    /// <summary>
    /// Row factory for the single-rule lookup by primary key; sealed, and otherwise identical in
    /// the columns it reads.
    /// </summary>
    internal sealed class GetSpecTestItemCheckRuleBySpecTestItemCheckRuleIDFactory : IDomainObjectFactory<SpecTestItemCheckRule>
    {

        /// <summary>
        /// A missing column throws from GetOrdinal, so the by-key procedure must return all ten
        /// columns even though only one row is expected.
        /// </summary>
        public SpecTestItemCheckRule Construct(IDataReader reader)
        {
            SpecTestItemCheckRule specTestItemCheckRule = new SpecTestItemCheckRule();

            int intSpecTestItemCheckRuleIDColumnIndex = reader.GetOrdinal("SpecTestItemCheckRuleID");
            if (!reader.IsDBNull(intSpecTestItemCheckRuleIDColumnIndex))
                specTestItemCheckRule.SpecTestItemCheckRuleID = reader.GetInt32(intSpecTestItemCheckRuleIDColumnIndex);

            int intSpecIDColumnIndex = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(intSpecIDColumnIndex))
                specTestItemCheckRule.SpecID = reader.GetInt32(intSpecIDColumnIndex);

            int intDisplayOrderColumnIndex = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(intDisplayOrderColumnIndex))
                specTestItemCheckRule.DisplayOrder = reader.GetInt16(intDisplayOrderColumnIndex);

            int intActionColumnIndex = reader.GetOrdinal("Action");
            if (!reader.IsDBNull(intActionColumnIndex))
                specTestItemCheckRule.Action = reader.GetString(intActionColumnIndex);

            int intActionTypeColumnIndex = reader.GetOrdinal("ActionType");
            if (!reader.IsDBNull(intActionTypeColumnIndex))
                specTestItemCheckRule.ActionType = reader.GetString(intActionTypeColumnIndex);

            int intFlagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(intFlagsColumnIndex))
                specTestItemCheckRule.Flags = reader.GetInt32(intFlagsColumnIndex);

            int intCreatedByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(intCreatedByColumnIndex))
                specTestItemCheckRule.CreatedBy = reader.GetString(intCreatedByColumnIndex);

            int intCreatedOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(intCreatedOnColumnIndex))
                specTestItemCheckRule.CreatedOn = reader.GetDateTime(intCreatedOnColumnIndex);

            int intLastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(intLastUpdatedByColumnIndex))
                specTestItemCheckRule.LastUpdatedBy = reader.GetString(intLastUpdatedByColumnIndex);

            int intLastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(intLastUpdatedOnColumnIndex))
                specTestItemCheckRule.LastUpdatedOn = reader.GetDateTime(intLastUpdatedOnColumnIndex);

            return specTestItemCheckRule;

        }

    }
    /// <summary>
    /// Builds the by-key rule lookup and also acts as its error-name mapper.
    /// </summary>
    internal sealed class GetSpecTestItemCheckRuleBySpecTestItemCheckRuleIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// The key is sent as given; the procedure decides what a zero or unknown id returns.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int SpecTestItemCheckRuleID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetSpecTestItemCheckRuleBySpecTestItemCheckRuleID");
            // This parameter name uses PascalCase, unlike the camelCase names elsewhere in this
            // document, and the mapper below matches that spelling exactly.
            db.AddInParameter(cmd, "SpecTestItemCheckRuleID", DbType.Int32, SpecTestItemCheckRuleID);
            return cmd;

        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The only known name maps to itself; any other parameter name in a validation
                // message throws ArgumentException.
                case "SpecTestItemCheckRuleID":
                    return "SpecTestItemCheckRuleID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    /// <summary>
    /// Row factory for the rule search. Besides the ten rule columns, it also reads RCount, so the
    /// search procedure's result rows must include that column.
    /// </summary>
    internal class GetSpecTestItemCheckRuleSearchFactory : IDomainObjectFactory<SpecTestItemCheckRule>
    {

        public SpecTestItemCheckRule Construct(IDataReader reader)
        {
            SpecTestItemCheckRule specTestItemCheckRule = new SpecTestItemCheckRule();

            // RCount is read first but by name like the rest, so its position among the result
            // columns does not matter; a DBNull value leaves RCount at its default.
            int intRCountColumnIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(intRCountColumnIndex))
                specTestItemCheckRule.RCount = reader.GetInt32(intRCountColumnIndex);

            int intSpecTestItemCheckRuleIDColumnIndex = reader.GetOrdinal("SpecTestItemCheckRuleID");
            if (!reader.IsDBNull(intSpecTestItemCheckRuleIDColumnIndex))
                specTestItemCheckRule.SpecTestItemCheckRuleID = reader.GetInt32(intSpecTestItemCheckRuleIDColumnIndex);

            int intSpecIDColumnIndex = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(intSpecIDColumnIndex))
                specTestItemCheckRule.SpecID = reader.GetInt32(intSpecIDColumnIndex);

            int intDisplayOrderColumnIndex = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(intDisplayOrderColumnIndex))
                specTestItemCheckRule.DisplayOrder = reader.GetInt16(intDisplayOrderColumnIndex);

            int intActionColumnIndex = reader.GetOrdinal("Action");
            if (!reader.IsDBNull(intActionColumnIndex))
                specTestItemCheckRule.Action = reader.GetString(intActionColumnIndex);

            int intActionTypeColumnIndex = reader.GetOrdinal("ActionType");
            if (!reader.IsDBNull(intActionTypeColumnIndex))
                specTestItemCheckRule.ActionType = reader.GetString(intActionTypeColumnIndex);

            int intFlagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(intFlagsColumnIndex))
                specTestItemCheckRule.Flags = reader.GetInt32(intFlagsColumnIndex);

            int intCreatedByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(intCreatedByColumnIndex))
                specTestItemCheckRule.CreatedBy = reader.GetString(intCreatedByColumnIndex);

            int intCreatedOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(intCreatedOnColumnIndex))
                specTestItemCheckRule.CreatedOn = reader.GetDateTime(intCreatedOnColumnIndex);

            int intLastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(intLastUpdatedByColumnIndex))
                specTestItemCheckRule.LastUpdatedBy = reader.GetString(intLastUpdatedByColumnIndex);

            int intLastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(intLastUpdatedOnColumnIndex))
                specTestItemCheckRule.LastUpdatedOn = reader.GetDateTime(intLastUpdatedOnColumnIndex);

            return specTestItemCheckRule;

        }
    }
    /// <summary>
    /// Holds the nine search values as one object, so they can travel as the single typed identity
    /// that the selection-factory interface accepts.
    /// </summary>
    internal class GetSpecTestItemCheckRuleSearchIdentity
    {
        /// <summary>
        /// The constructor copies its arguments positionally into the properties; callers must keep
        /// the argument order, since several adjacent parameters share a type.
        /// </summary>
        public GetSpecTestItemCheckRuleSearchIdentity(int? specTestItemCheckRuleID, int? specID, short? displayOrder, string action, string actionType, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            SpecTestItemCheckRuleID = specTestItemCheckRuleID;
            SpecID = specID;
            DisplayOrder = displayOrder;
            Action = action;
            ActionType = actionType;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int? SpecTestItemCheckRuleID { get; set; }

        public int? SpecID { get; set; }

        public short? DisplayOrder { get; set; }

        public string Action { get; set; }

        public string ActionType { get; set; }

        public int? Flags { get; set; }

        /// <summary>
        /// The paging and sorting values travel alongside the filters and are sent to the procedure
        /// the same way.
        /// </summary>
        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }

    }
    /// <summary>
    /// Builds the GetSpecTestItemCheckRuleSearch call from a search identity and maps its parameter
    /// names back for validation messages.
    /// </summary>
    internal sealed class GetSpecTestItemCheckRuleSearchSelectionFactory : ISelectionFactory<GetSpecTestItemCheckRuleSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Unlike the update factory, this method adds every parameter with its value directly and
        /// has no null branch, so null criteria are handed to AddInParameter as null values.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSpecTestItemCheckRuleSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetSpecTestItemCheckRuleSearch");
            // Nine parameters are added in a fixed set; the procedure must accept all of them,
            // including the paging and sort values.
            db.AddInParameter(cmd, "specTestItemCheckRuleID", DbType.Int32, domainObject.SpecTestItemCheckRuleID);
            db.AddInParameter(cmd, "specID", DbType.Int32, domainObject.SpecID);
            db.AddInParameter(cmd, "displayOrder", DbType.Int16, domainObject.DisplayOrder);
            db.AddInParameter(cmd, "action", DbType.String, domainObject.Action);
            db.AddInParameter(cmd, "actionType", DbType.String, domainObject.ActionType);
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            // Current page and page size are passed through untouched; zero, negative or null
            // values are left for the procedure to interpret.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            return cmd;

        }
        /// <summary>
        /// Maps the search procedure's camelCase names to the identity's property names, including
        /// the paging and sort values, so a validation error on pageSize reports PageSize.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "specTestItemCheckRuleID":
                    return "SpecTestItemCheckRuleID";
                case "specID":
                    return "SpecID";
                case "displayOrder":
                    return "DisplayOrder";
                case "action":
                    return "Action";
                case "actionType":
                    return "ActionType";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // Any other name throws ArgumentException.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    /// <summary>
    /// Row factory for the XML-driven rule procedure; besides the ten standard rule columns it
    /// reads ActionRequired, so rows from any other procedure without that column fail in
    /// GetOrdinal.
    /// </summary>
    internal class ProcessManySpecTestItemCheckRuleXMLFactory : IDomainObjectFactory<SpecTestItemCheckRule>
    {

        /// <summary>
        /// Builds one entity from the current row only; the reader is not advanced here.
        /// </summary>
        public SpecTestItemCheckRule Construct(IDataReader reader)
        {
            SpecTestItemCheckRule specTestItemCheckRule = new SpecTestItemCheckRule();

            // Using Index instead of object name so ADO.NET can be more efficient
            int intSpecTestItemCheckRuleIDColumnIndex = reader.GetOrdinal("SpecTestItemCheckRuleID");
            if (!reader.IsDBNull(intSpecTestItemCheckRuleIDColumnIndex))
                specTestItemCheckRule.SpecTestItemCheckRuleID = reader.GetInt32(intSpecTestItemCheckRuleIDColumnIndex);

            // Using Index instead of object name so ADO.NET can be more efficient
            int intSpecIDColumnIndex = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(intSpecIDColumnIndex))
                specTestItemCheckRule.SpecID = reader.GetInt32(intSpecIDColumnIndex);

            // Using Index instead of object name so ADO.NET can be more efficient
            int intDisplayOrderColumnIndex = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(intDisplayOrderColumnIndex))
                specTestItemCheckRule.DisplayOrder = reader.GetInt16(intDisplayOrderColumnIndex);

            // Using Index instead of object name so ADO.NET can be more efficient
            int intActionColumnIndex = reader.GetOrdinal("Action");
            if (!reader.IsDBNull(intActionColumnIndex))
                specTestItemCheckRule.Action = reader.GetString(intActionColumnIndex);

            // Using Index instead of object name so ADO.NET can be more efficient
            int intActionTypeColumnIndex = reader.GetOrdinal("ActionType");
            if (!reader.IsDBNull(intActionTypeColumnIndex))
                specTestItemCheckRule.ActionType = reader.GetString(intActionTypeColumnIndex);

            // Using Index instead of object name so ADO.NET can be more efficient
            int intFlagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(intFlagsColumnIndex))
                specTestItemCheckRule.Flags = reader.GetInt32(intFlagsColumnIndex);

            // Using Index instead of object name so ADO.NET can be more efficient
            int intCreatedByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(intCreatedByColumnIndex))
                specTestItemCheckRule.CreatedBy = reader.GetString(intCreatedByColumnIndex);

            // Using Index instead of object name so ADO.NET can be more efficient
            int intCreatedOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(intCreatedOnColumnIndex))
                specTestItemCheckRule.CreatedOn = reader.GetDateTime(intCreatedOnColumnIndex);

            // Using Index instead of object name so ADO.NET can be more efficient
            int intLastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(intLastUpdatedByColumnIndex))
                specTestItemCheckRule.LastUpdatedBy = reader.GetString(intLastUpdatedByColumnIndex);

            // Using Index instead of object name so ADO.NET can be more efficient
            int intLastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(intLastUpdatedOnColumnIndex))
                specTestItemCheckRule.LastUpdatedOn = reader.GetDateTime(intLastUpdatedOnColumnIndex);

            // ActionRequired is read as a string and, like the other columns, is left unset when
            // the column is DBNull.
            int intActionRequiredColumnIndex = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(intActionRequiredColumnIndex))
                specTestItemCheckRule.ActionRequired = reader.GetString(intActionRequiredColumnIndex);

            // The returned entity carries ActionRequired in addition to the fields the other rule
            // factories fill.
            return specTestItemCheckRule;

        }
    }
}
