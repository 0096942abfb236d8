/*
 * Reads and writes sample template configuration filter rows through stored procedures, and builds
 * the commands and row readers for sample template configuration QC rules. Each repository method
 * creates a factory and hands it to an inherited generic method (Find, FindOne, Add, Remove or
 * Save). If a SqlException is thrown, the same factory goes to HandleSqlException as the
 * parameter-name mapper, which turns the error into a repository exception. Selection, update and
 * delete factories build a stored procedure command from an ID, an identity object or an entity,
 * and map that procedure's parameter names back to entity property names. Domain object factories
 * turn the reader's current row into a new entity, copying each non-null column into the matching
 * property.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Repository
    /// <summary>
    /// Defines a repository for retrieving and saving <see cref="SampleTemplateConfigurationFilter"/> objects.
    /// </summary>
    public sealed class SampleTemplateConfigurationFilterRepository : Repository<SampleTemplateConfigurationFilter>
    {
        #region Constructors

        /// <summary>
        /// Hands the database name straight to the base Repository constructor; this class declares
        /// no fields, so every method below works only through inherited members and the factories
        /// it creates.
        /// </summary>
        public SampleTemplateConfigurationFilterRepository(string databaseName)
            : base(databaseName)
        { }

        #endregion
                
        #region Finders

		/// <summary>
		/// Runs the selection with no search criteria and returns the list that the inherited Find
		/// builds, one entity per row, using the row factory passed alongside the selection
		/// factory.
		/// </summary>
		public List<SampleTemplateConfigurationFilter> GetAllFromSampleTemplateConfigurationFilter()
        {
            // The factory is declared before the try block so the catch can still reach it and
            // pass it to HandleSqlException as the name mapper; a selection factory can be passed
            // there because it converts to IDbToBusinessEntityNameMapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromSampleTemplateConfigurationFilterSelectionFactory();
            try
            {
                // Find<T> needs an identity argument of the selection factory's type even for a
                // query without criteria, so a new NullableIdentity is supplied here.
                NullableIdentity idField = new NullableIdentity();
                return Find<NullableIdentity>(factory, new GetAllFromSampleTemplateConfigurationFilterFactory(), idField);
            }
            catch (SqlException ex)
            {
                // HandleSqlException throws on every path, so a SqlException ends here as a
                // repository exception; exceptions of any other type are not caught and reach the
                // caller unchanged.
                HandleSqlException(ex, factory);
            }

            // C# requires every path to return a value; because HandleSqlException always throws
            // and the try block returns, control does not arrive at this empty list.
            return new List<SampleTemplateConfigurationFilter>();
        }

		/// <summary>
		/// Fetches a single filter by its integer ID through the inherited FindOne; the ID itself
		/// is the selection argument, so no identity object is needed.
		/// </summary>
		public SampleTemplateConfigurationFilter GetSampleTemplateConfigurationFilterBySampleTemplateConfigurationFilterID(int SampleTemplateConfigurationFilterIDField)
        {
            // Kept outside the try so the catch can hand this factory to HandleSqlException for
            // mapping parameter names in validation errors.
            ISelectionFactory<int> factory = new GetSampleTemplateConfigurationFilterBySampleTemplateConfigurationFilterIDSelectionFactory();
            try
            {
                return FindOne<int>(factory, new GetSampleTemplateConfigurationFilterBySampleTemplateConfigurationFilterIDFactory(), SampleTemplateConfigurationFilterIDField);
            }
            catch (SqlException ex)
            {
                // Always throws; the fallback below only satisfies the rule that every path of a
                // value-returning method ends in a return.
                HandleSqlException(ex, factory);
            }

            // Not reached after a SqlException, since HandleSqlException throws; the empty entity
            // exists to complete the method's return paths.
            return new SampleTemplateConfigurationFilter();
        }

        /// <summary>
        /// Searches filters by optional ID, configuration ID, category, field, location and active
        /// flag, with paging and sorting, and returns the list Find builds from the result rows.
        /// </summary>
        public List<SampleTemplateConfigurationFilter> GetSampleTemplateConfigurationFilterSearch(int? sampleTemplateConfigurationFilterID, long? sampleTemplateConfigurationID, string category, string field, int? locationID, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            // Declared before the try so the same instance can serve as the name mapper if the
            // search procedure raises a validation error.
            ISelectionFactory<GetSampleTemplateConfigurationFilterSearchIdentity> factory = new GetSampleTemplateConfigurationFilterSearchSelectionFactory();
            try
            {
                // The nine arguments are packed into one identity because a selection factory
                // takes a single argument; they are passed positionally, so swapping two of the
                // same type, such as currentPage and pageSize, still compiles but sends each value
                // to the other parameter.
                GetSampleTemplateConfigurationFilterSearchIdentity idField = 
                    new GetSampleTemplateConfigurationFilterSearchIdentity(sampleTemplateConfigurationFilterID, sampleTemplateConfigurationID, category, field, locationID, active, currentPage, pageSize, sortBy);
                return Find<GetSampleTemplateConfigurationFilterSearchIdentity>(factory, new GetSampleTemplateConfigurationFilterSearchFactory(), idField);
            }
            catch (SqlException ex)
            {
                // Turns the SqlException into a validation, concurrency or failure exception and
                // throws it, so the empty list below is not returned in that case.
                HandleSqlException(ex, factory);
            }

            return new List<SampleTemplateConfigurationFilter>();
        }

        #endregion
        
        #region Inserts

        /// <summary>
        /// Inserts a new filter through the insert factory; any SqlException is rethrown as a
        /// repository exception, and nothing is returned to the caller.
        /// </summary>
        public void Add(SampleTemplateConfigurationFilter sampleTemplateConfigurationFilter)
        {
            SampleTemplateConfigurationFilterInsertFactory factory = new SampleTemplateConfigurationFilterInsertFactory();
            try
            {
                // The two-argument call resolves to the inherited Add, not to this one-argument
                // method, so it does not recurse.
                Add(factory, sampleTemplateConfigurationFilter);
            }
            catch (SqlException ex)
            {
                // The insert factory doubles as the name mapper, so a validation error from the
                // insert procedure is reported against an entity property name.
                HandleSqlException(ex, factory);
            }
        }
		
        #endregion

        #region Deletes
        
        /// <summary>
        /// Deletes one filter identified by its integer ID; the base Remove&lt;T&gt; does the work
        /// with the delete factory created here.
        /// </summary>
        public void Remove(int SampleTemplateConfigurationFilterID)
        {
            IDeleteFactory<int> factory = new SampleTemplateConfigurationFilterDeleteFactory();
            try
            {
                // The explicit type argument binds this call to the inherited generic Remove<int>
                // rather than back to this method.
                Remove<int>(factory, SampleTemplateConfigurationFilterID);
            }
            catch (SqlException ex)
            {
                // Lets the delete factory map a failing parameter name; every path inside
                // HandleSqlException throws.
                HandleSqlException(ex, factory);
            }            
        }

        #endregion
        
        #region Updates

		/// <summary>
		/// Writes the entity's current values back through the update factory; a SqlException
		/// becomes a validation, concurrency or failure exception.
		/// </summary>
		public void Save(SampleTemplateConfigurationFilter sampleTemplateConfigurationFilter)
        {
            SampleTemplateConfigurationFilterUpdateFactory factory = new SampleTemplateConfigurationFilterUpdateFactory();
            try
            {
                // Two arguments select the inherited Save, which receives the command-building
                // factory shown further below.
                Save(factory, sampleTemplateConfigurationFilter);
            }
            catch (SqlException ex)
            {
                // The update factory's mapper below translates procedure parameter names, such as
                // "andOr" to "AndOr", for validation errors raised during this save.
                HandleSqlException(ex, factory);
            }
        }
        
        #endregion

        #region Exception Handling

        /// <summary>
        /// Converts a SqlException into one of three repository exceptions and always throws. Only
        /// the user-raised error number is inspected further; within it, State picks validation or
        /// concurrency handling, and every other number or state falls through to
        /// RepositoryFailureException with the original exception inside.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Other error numbers skip the switch and go straight to the failure exception at the
            // end.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State carries the kind of user-raised error; a state matching neither case
                // leaves the switch without throwing and reaches the final throw.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first entry of Errors is read, and its message is expected in
                        // the form parameterName:text. For example, "category:Value required"
                        // splits into "category" and "Value required"; text after a second colon
                        // is dropped, since only the first two parts are used.
                        string[] sqlError = ex.Errors[0].Message.Split(':');
                        // The mapper is the factory that built the failing command, so the
                        // property name it returns matches that command's parameters; a name it
                        // does not recognise makes it throw ArgumentException, which then leaves
                        // this method in place of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(sqlError[0]), sqlError[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Keeps the SQL Server message as the exception text and the SqlException
                        // as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for any error number other than the user-raised one, and for a user-raised
            // error whose State matches neither case.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
    #endregion

    #region Factories

    /// <summary>
    /// Factory for constructing an update operation for a <see cref="SampleTemplateConfigurationFilter"/>.
    /// </summary>
    internal  class SampleTemplateConfigurationFilterUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SampleTemplateConfigurationFilter>
    {
        #region IModificationFactory Members

        /// <summary>
        /// Constructs and returns a command to update a <see cref="SampleTemplateConfigurationFilter"/> in the database.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public DbCommand ConstructUpdateCommand(Database db, SampleTemplateConfigurationFilter sampleTemplateConfigurationFilter)
        {
            // Each entity property becomes one named input parameter of the
            // UpdateSampleTemplateConfigurationFilter procedure; the names added here must match
            // the procedure's parameters and the cases handled by
            // MapDbParameterToBusinessEntityProperty below.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateSampleTemplateConfigurationFilter");

            // The ID is added without a null check, unlike the optional properties that follow.
            db.AddInParameter(dbCommand, "sampleTemplateConfigurationFilterID", DbType.Int32, sampleTemplateConfigurationFilter.SampleTemplateConfigurationFilterID);
                        
            // For a missing value the overload without a value is used, so the parameter is still
            // declared with its type but carries no value; the same pattern repeats for each
            // nullable or reference property below.
            if (sampleTemplateConfigurationFilter.SampleTemplateConfigurationID.HasValue == false)
            {
                // Declared as Int64, matching the GetInt64 reads and Int64 search parameters used
                // for configuration IDs elsewhere in this document.
                db.AddInParameter(dbCommand, "sampleTemplateConfigurationID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleTemplateConfigurationID", DbType.Int64, sampleTemplateConfigurationFilter.SampleTemplateConfigurationID);
            }

            // Only null takes the no-value branch; an empty string is not null and is sent as an
            // empty string value.
            if (sampleTemplateConfigurationFilter.Category == null)
            {
                db.AddInParameter(dbCommand, "category", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "category", DbType.String, sampleTemplateConfigurationFilter.Category);
            }

            if (sampleTemplateConfigurationFilter.Field == null)
            {
                db.AddInParameter(dbCommand, "field", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "field", DbType.String, sampleTemplateConfigurationFilter.Field);
            }

            // Operator, Value and AndOr are sent as plain strings; no check on their content is
            // made here.
            if (sampleTemplateConfigurationFilter.Operator == null)
            {
                db.AddInParameter(dbCommand, "operator", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "operator", DbType.String, sampleTemplateConfigurationFilter.Operator);
            }

            if (sampleTemplateConfigurationFilter.Value == null)
            {
                db.AddInParameter(dbCommand, "value", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "value", DbType.String, sampleTemplateConfigurationFilter.Value);
            }

            // Sequence, LocationID and Flags use Int32, so their entity values must fit a 32-bit
            // integer.
            if (sampleTemplateConfigurationFilter.Sequence.HasValue == false)
            {
                db.AddInParameter(dbCommand, "sequence", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "sequence", DbType.Int32, sampleTemplateConfigurationFilter.Sequence);
            }

            if (sampleTemplateConfigurationFilter.AndOr == null)
            {
                db.AddInParameter(dbCommand, "andOr", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "andOr", DbType.String, sampleTemplateConfigurationFilter.AndOr);
            }

            if (sampleTemplateConfigurationFilter.LocationID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, sampleTemplateConfigurationFilter.LocationID);
            }

            if (sampleTemplateConfigurationFilter.Flags.HasValue == false)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, sampleTemplateConfigurationFilter.Flags);
            }
            
            // Active is added without any null check, so whatever the entity holds is always sent.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, sampleTemplateConfigurationFilter.Active);

            // The audit fields come only from the entity; nothing in this factory fills in a user
            // name or a time.
            if (sampleTemplateConfigurationFilter.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, sampleTemplateConfigurationFilter.LastUpdatedBy);
            }

            if (sampleTemplateConfigurationFilter.LastUpdatedOn.HasValue == false)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, sampleTemplateConfigurationFilter.LastUpdatedOn);
            }

            if (sampleTemplateConfigurationFilter.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, sampleTemplateConfigurationFilter.CreatedBy);
            }

            // CreatedBy and CreatedOn are sent on update as well, with the same null handling as
            // the other properties.
            if (sampleTemplateConfigurationFilter.CreatedOn.HasValue == false)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, sampleTemplateConfigurationFilter.CreatedOn);
            }
            // The command is returned unexecuted, with all fifteen parameters declared.
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Translates a procedure parameter name from a validation error into the entity property
        /// name. Matching is exact and case-sensitive, so "category" maps to "Category" but
        /// "Category" falls to the default case; every name added by ConstructUpdateCommand has a
        /// case here.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sampleTemplateConfigurationFilterID":
                    return "SampleTemplateConfigurationFilterID";
                case "sampleTemplateConfigurationID":
                    return "SampleTemplateConfigurationID";
                case "category":
                    return "Category";
                case "field":
                    return "Field";
                case "operator":
                    return "Operator";
                case "value":
                    return "Value";
                case "sequence":
                    return "Sequence";
                case "andOr":
                    return "AndOr";
                case "locationID":
                    return "LocationID";
                case "flags":
                    return "Flags";
                case "active":
                    return "Active";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                default:
                    // The resource string is the message and the unrecognised name is the
                    // exception's parameter name; HandleSqlException does not catch this
                    // exception.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
           }
        }

        #endregion

    }

    /// <summary>
    /// Factory for constructing instances of <see cref="SampleTemplateConfigurationQCRule"/>.
    /// </summary>
    internal class GetAllFromSampleTemplateConfigurationQCRuleFactory : IDomainObjectFactory<SampleTemplateConfigurationQCRule>
    {
        #region IDomainObjectFactory<SampleTemplateConfigurationQCRule> Members

        /// <summary>
        /// Builds one QC rule from the reader's current row; the caller must have the reader
        /// positioned on a row. Columns are looked up by name, so their order in the result set
        /// does not matter, but each named column must exist or GetOrdinal throws.
        /// </summary>
        public SampleTemplateConfigurationQCRule Construct(IDataReader reader)
        {
            // Starting from a new entity means a DBNull column leaves its property at whatever the
            // entity's constructor set.
            SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRule = new SampleTemplateConfigurationQCRule();

            // GetOrdinal is called once per column and the index is reused for both the null test
            // and the typed read.
            int sampleTemplateConfigurationQCRuleIDField = reader.GetOrdinal("SampleTemplateConfigurationQCRuleID");
            if (reader.IsDBNull(sampleTemplateConfigurationQCRuleIDField) == false)
            {
                sampleTemplateConfigurationQCRule.SampleTemplateConfigurationQCRuleID = reader.GetInt32(sampleTemplateConfigurationQCRuleIDField);
            }

            int sampleTemplateConfigurationIDField = reader.GetOrdinal("SampleTemplateConfigurationID");
            if (reader.IsDBNull(sampleTemplateConfigurationIDField) == false)
            {
                // Read with GetInt64, unlike the other IDs, matching the Int64 parameter type this
                // ID has in the search command below.
                sampleTemplateConfigurationQCRule.SampleTemplateConfigurationID = reader.GetInt64(sampleTemplateConfigurationIDField);
            }

            int sequenceField = reader.GetOrdinal("Sequence");
            if (reader.IsDBNull(sequenceField) == false)
            {
                sampleTemplateConfigurationQCRule.Sequence = reader.GetInt32(sequenceField);
            }

            int equationField = reader.GetOrdinal("Equation");
            if (reader.IsDBNull(equationField) == false)
            {
                sampleTemplateConfigurationQCRule.Equation = reader.GetString(equationField);
            }

            int errorMessageField = reader.GetOrdinal("ErrorMessage");
            if (reader.IsDBNull(errorMessageField) == false)
            {
                sampleTemplateConfigurationQCRule.ErrorMessage = reader.GetString(errorMessageField);
            }

            int qCRuleMethodIDField = reader.GetOrdinal("QCRuleMethodID");
            if (reader.IsDBNull(qCRuleMethodIDField) == false)
            {
                sampleTemplateConfigurationQCRule.QCRuleMethodID = reader.GetInt32(qCRuleMethodIDField);
            }

            int targetCategoryField = reader.GetOrdinal("TargetCategory");
            if (reader.IsDBNull(targetCategoryField) == false)
            {
                sampleTemplateConfigurationQCRule.TargetCategory = reader.GetString(targetCategoryField);
            }

            int targetColumnField = reader.GetOrdinal("TargetColumn");
            if (reader.IsDBNull(targetColumnField) == false)
            {
                sampleTemplateConfigurationQCRule.TargetColumn = reader.GetString(targetColumnField);
            }

            int flagColourField = reader.GetOrdinal("FlagColour");
            if (reader.IsDBNull(flagColourField) == false)
            {
                sampleTemplateConfigurationQCRule.FlagColour = reader.GetString(flagColourField);
            }

            int locationIDField = reader.GetOrdinal("LocationID");
            if (reader.IsDBNull(locationIDField) == false)
            {
                sampleTemplateConfigurationQCRule.LocationID = reader.GetInt32(locationIDField);
            }

            int flagsField = reader.GetOrdinal("Flags");
            if (reader.IsDBNull(flagsField) == false)
            {
                sampleTemplateConfigurationQCRule.Flags = reader.GetInt32(flagsField);
            }

            int activeField = reader.GetOrdinal("Active");
            if (reader.IsDBNull(activeField) == false)
            {
                // A non-null Active column is read with GetBoolean; a DBNull leaves Active at its
                // default.
                sampleTemplateConfigurationQCRule.Active = reader.GetBoolean(activeField);
            }
            
            int lastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
            if (reader.IsDBNull(lastUpdatedByField) == false)
            {
                sampleTemplateConfigurationQCRule.LastUpdatedBy = reader.GetString(lastUpdatedByField);
            }
            
            int lastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
            if (reader.IsDBNull(lastUpdatedOnField) == false)
            {
                // Both audit dates are read with GetDateTime only when the column is not DBNull.
                sampleTemplateConfigurationQCRule.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnField);
            }
            
            int createdByField = reader.GetOrdinal("CreatedBy");
            if (reader.IsDBNull(createdByField) == false)
            {
                sampleTemplateConfigurationQCRule.CreatedBy = reader.GetString(createdByField);
            }
            
            int createdOnField = reader.GetOrdinal("CreatedOn");
            if (reader.IsDBNull(createdOnField) == false)
            {
                sampleTemplateConfigurationQCRule.CreatedOn = reader.GetDateTime(createdOnField);
            }
            // Returns one entity per call; walking the rows is left to the caller.
            return sampleTemplateConfigurationQCRule;
        }

        #endregion
    }

    /// <summary>
    /// Factory for constructing a selection of all <see cref="SampleTemplateConfigurationQCRule"/>s.
    /// </summary>
    internal sealed class GetAllFromSampleTemplateConfigurationQCRuleSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Constructs and returns a command to retrieve all <see cref="SampleTemplateConfigurationQCRule"/>s from the database.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is not read; the command is created with no parameters.
            return db.GetStoredProcCommand("GetAllFromSampleTemplateConfigurationQCRule");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters, so there is no name to map and every input throws
            // ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }

    /// <summary>
    /// Factory for constructing instances of <see cref="SampleTemplateConfigurationQCRule"/>.
    /// </summary>
    internal sealed class GetSampleTemplateConfigurationQCRuleBySampleTemplateConfigurationQCRuleIDFactory : IDomainObjectFactory<SampleTemplateConfigurationQCRule>
    {
        #region IDomainObjectFactory<SampleTemplateConfigurationQCRule> Members

        /// <summary>
        /// Reads the same sixteen columns with the same types as the get-all row factory above; the
        /// two are separate copies, so changing one does not change the other.
        /// </summary>
        public SampleTemplateConfigurationQCRule Construct(IDataReader reader)
        {
            SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRule = new SampleTemplateConfigurationQCRule();

            // Each column is found by name, so a result set with extra columns is read without
            // error as long as these sixteen are present.
            int sampleTemplateConfigurationQCRuleIDField = reader.GetOrdinal("SampleTemplateConfigurationQCRuleID");
            if (reader.IsDBNull(sampleTemplateConfigurationQCRuleIDField) == false)
            {
                sampleTemplateConfigurationQCRule.SampleTemplateConfigurationQCRuleID = reader.GetInt32(sampleTemplateConfigurationQCRuleIDField);
            }

            int sampleTemplateConfigurationIDField = reader.GetOrdinal("SampleTemplateConfigurationID");
            if (reader.IsDBNull(sampleTemplateConfigurationIDField) == false)
            {
                // A 64-bit read, consistent with the configuration ID type used across the QC rule
                // factories.
                sampleTemplateConfigurationQCRule.SampleTemplateConfigurationID = reader.GetInt64(sampleTemplateConfigurationIDField);
            }

            int sequenceField = reader.GetOrdinal("Sequence");
            if (reader.IsDBNull(sequenceField) == false)
            {
                sampleTemplateConfigurationQCRule.Sequence = reader.GetInt32(sequenceField);
            }

            int equationField = reader.GetOrdinal("Equation");
            if (reader.IsDBNull(equationField) == false)
            {
                sampleTemplateConfigurationQCRule.Equation = reader.GetString(equationField);
            }

            int errorMessageField = reader.GetOrdinal("ErrorMessage");
            if (reader.IsDBNull(errorMessageField) == false)
            {
                sampleTemplateConfigurationQCRule.ErrorMessage = reader.GetString(errorMessageField);
            }

            int qCRuleMethodIDField = reader.GetOrdinal("QCRuleMethodID");
            if (reader.IsDBNull(qCRuleMethodIDField) == false)
            {
                sampleTemplateConfigurationQCRule.QCRuleMethodID = reader.GetInt32(qCRuleMethodIDField);
            }

            int targetCategoryField = reader.GetOrdinal("TargetCategory");
            if (reader.IsDBNull(targetCategoryField) == false)
            {
                sampleTemplateConfigurationQCRule.TargetCategory = reader.GetString(targetCategoryField);
            }

            int targetColumnField = reader.GetOrdinal("TargetColumn");
            if (reader.IsDBNull(targetColumnField) == false)
            {
                sampleTemplateConfigurationQCRule.TargetColumn = reader.GetString(targetColumnField);
            }

            int flagColourField = reader.GetOrdinal("FlagColour");
            if (reader.IsDBNull(flagColourField) == false)
            {
                sampleTemplateConfigurationQCRule.FlagColour = reader.GetString(flagColourField);
            }

            int locationIDField = reader.GetOrdinal("LocationID");
            if (reader.IsDBNull(locationIDField) == false)
            {
                sampleTemplateConfigurationQCRule.LocationID = reader.GetInt32(locationIDField);
            }

            int flagsField = reader.GetOrdinal("Flags");
            if (reader.IsDBNull(flagsField) == false)
            {
                sampleTemplateConfigurationQCRule.Flags = reader.GetInt32(flagsField);
            }

            int activeField = reader.GetOrdinal("Active");
            if (reader.IsDBNull(activeField) == false)
            {
                sampleTemplateConfigurationQCRule.Active = reader.GetBoolean(activeField);
            }
            
            int lastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
            if (reader.IsDBNull(lastUpdatedByField) == false)
            {
                sampleTemplateConfigurationQCRule.LastUpdatedBy = reader.GetString(lastUpdatedByField);
            }
            
            int lastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
            if (reader.IsDBNull(lastUpdatedOnField) == false)
            {
                sampleTemplateConfigurationQCRule.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnField);
            }
            
            int createdByField = reader.GetOrdinal("CreatedBy");
            if (reader.IsDBNull(createdByField) == false)
            {
                sampleTemplateConfigurationQCRule.CreatedBy = reader.GetString(createdByField);
            }
            
            int createdOnField = reader.GetOrdinal("CreatedOn");
            if (reader.IsDBNull(createdOnField) == false)
            {
                sampleTemplateConfigurationQCRule.CreatedOn = reader.GetDateTime(createdOnField);
            }
            // Missing values stay at the entity's defaults, as in the other row factories.
            return sampleTemplateConfigurationQCRule;
        }

        #endregion
    }

    /// <summary>
    /// Factory for constructing a selection of a <see cref="SampleTemplateConfigurationQCRule"/> by its SampleTemplateConfigurationQCRuleID.
    /// </summary>
    internal sealed class GetSampleTemplateConfigurationQCRuleBySampleTemplateConfigurationQCRuleIDSelectionFactory : ISelectionFactory<int>
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Constructs and returns a command to retrieve a <see cref="SampleTemplateConfigurationQCRule"/> from the database.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="SampleTemplateConfigurationQCRuleID">The ID of the <see cref="SampleTemplateConfigurationQCRule"/> to retrieve.</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, int SampleTemplateConfigurationQCRuleID)
        {
            // The parameter name is capitalised here, unlike the camel-case names of the search
            // command, and the mapper below matches this exact spelling.
            DbCommand dbCommand = db.GetStoredProcCommand("GetSampleTemplateConfigurationQCRuleBySampleTemplateConfigurationQCRuleID");
            // The ID is sent as Int32, matching the GetInt32 read of the same ID in the row
            // factories.
            db.AddInParameter(dbCommand, "SampleTemplateConfigurationQCRuleID", DbType.Int32, SampleTemplateConfigurationQCRuleID);
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Recognises only the single parameter this command declares; any other name, including a
        /// lower-case spelling, throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "SampleTemplateConfigurationQCRuleID":
                    return "SampleTemplateConfigurationQCRuleID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

    /// <summary>
    /// Factory for constructing instances of <see cref="SampleTemplateConfigurationQCRule"/>.
    /// </summary>
    internal class GetSampleTemplateConfigurationQCRuleSearchFactory : IDomainObjectFactory<SampleTemplateConfigurationQCRule>
    {
        #region IDomainObjectFactory<SampleTemplateConfigurationQCRule> Members

        /// <summary>
        /// Reads the same columns as the by-ID row factory plus RCount, so a result set without an
        /// RCount column cannot be read by this factory.
        /// </summary>
        public SampleTemplateConfigurationQCRule Construct(IDataReader reader)
        {
            SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRule = new SampleTemplateConfigurationQCRule();

            // RCount is read first but only by column name, so its position in the result set
            // still does not matter.
            int rCountField = reader.GetOrdinal("RCount");
            if (reader.IsDBNull(rCountField) == false)
            {
                // Copied onto each entity built from a search row; a DBNull leaves the property at
                // its default.
                sampleTemplateConfigurationQCRule.RCount = reader.GetInt32(rCountField);
            }

            int sampleTemplateConfigurationQCRuleIDField = reader.GetOrdinal("SampleTemplateConfigurationQCRuleID");
            if (reader.IsDBNull(sampleTemplateConfigurationQCRuleIDField) == false)
            {
                sampleTemplateConfigurationQCRule.SampleTemplateConfigurationQCRuleID = reader.GetInt32(sampleTemplateConfigurationQCRuleIDField);
            }

            int sampleTemplateConfigurationIDField = reader.GetOrdinal("SampleTemplateConfigurationID");
            if (reader.IsDBNull(sampleTemplateConfigurationIDField) == false)
            {
                // Same 64-bit read as in the other two QC rule row factories.
                sampleTemplateConfigurationQCRule.SampleTemplateConfigurationID = reader.GetInt64(sampleTemplateConfigurationIDField);
            }

            int sequenceField = reader.GetOrdinal("Sequence");
            if (reader.IsDBNull(sequenceField) == false)
            {
                sampleTemplateConfigurationQCRule.Sequence = reader.GetInt32(sequenceField);
            }

            int equationField = reader.GetOrdinal("Equation");
            if (reader.IsDBNull(equationField) == false)
            {
                sampleTemplateConfigurationQCRule.Equation = reader.GetString(equationField);
            }

            int errorMessageField = reader.GetOrdinal("ErrorMessage");
            if (reader.IsDBNull(errorMessageField) == false)
            {
                sampleTemplateConfigurationQCRule.ErrorMessage = reader.GetString(errorMessageField);
            }

            int qCRuleMethodIDField = reader.GetOrdinal("QCRuleMethodID");
            if (reader.IsDBNull(qCRuleMethodIDField) == false)
            {
                sampleTemplateConfigurationQCRule.QCRuleMethodID = reader.GetInt32(qCRuleMethodIDField);
            }

            int targetCategoryField = reader.GetOrdinal("TargetCategory");
            if (reader.IsDBNull(targetCategoryField) == false)
            {
                sampleTemplateConfigurationQCRule.TargetCategory = reader.GetString(targetCategoryField);
            }

            int targetColumnField = reader.GetOrdinal("TargetColumn");
            if (reader.IsDBNull(targetColumnField) == false)
            {
                sampleTemplateConfigurationQCRule.TargetColumn = reader.GetString(targetColumnField);
            }

            int flagColourField = reader.GetOrdinal("FlagColour");
            if (reader.IsDBNull(flagColourField) == false)
            {
                sampleTemplateConfigurationQCRule.FlagColour = reader.GetString(flagColourField);
            }

            int locationIDField = reader.GetOrdinal("LocationID");
            if (reader.IsDBNull(locationIDField) == false)
            {
                sampleTemplateConfigurationQCRule.LocationID = reader.GetInt32(locationIDField);
            }

            int flagsField = reader.GetOrdinal("Flags");
            if (reader.IsDBNull(flagsField) == false)
            {
                sampleTemplateConfigurationQCRule.Flags = reader.GetInt32(flagsField);
            }

            int activeField = reader.GetOrdinal("Active");
            if (reader.IsDBNull(activeField) == false)
            {
                sampleTemplateConfigurationQCRule.Active = reader.GetBoolean(activeField);
            }
            
            int lastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
            if (reader.IsDBNull(lastUpdatedByField) == false)
            {
                sampleTemplateConfigurationQCRule.LastUpdatedBy = reader.GetString(lastUpdatedByField);
            }
            
            int lastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
            if (reader.IsDBNull(lastUpdatedOnField) == false)
            {
                sampleTemplateConfigurationQCRule.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnField);
            }
            
            int createdByField = reader.GetOrdinal("CreatedBy");
            if (reader.IsDBNull(createdByField) == false)
            {
                sampleTemplateConfigurationQCRule.CreatedBy = reader.GetString(createdByField);
            }
            
            int createdOnField = reader.GetOrdinal("CreatedOn");
            if (reader.IsDBNull(createdOnField) == false)
            {
                sampleTemplateConfigurationQCRule.CreatedOn = reader.GetDateTime(createdOnField);
            }
            // Returns the populated rule; RCount is set only by this factory among the three.
            return sampleTemplateConfigurationQCRule;
        }

        #endregion
    }

    /// <summary>
    /// Simple id class that stores all the search criterio for GetSampleTemplateConfigurationQCRuleSearch
    /// </summary>
    internal class GetSampleTemplateConfigurationQCRuleSearchIdentity
    {
        /// <summary>
        /// Stores all ten search, paging and sort values unchanged; null means no value was
        /// supplied for that criterion, and the selection factory forwards it as null.
        /// </summary>
        public GetSampleTemplateConfigurationQCRuleSearchIdentity(int? sampleTemplateConfigurationQCRuleID, long? sampleTemplateConfigurationID, int? qCRuleMethodID, string targetCategory, string targetColumn, int? locationID, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            SampleTemplateConfigurationQCRuleID = sampleTemplateConfigurationQCRuleID;
            SampleTemplateConfigurationID = sampleTemplateConfigurationID;
            QCRuleMethodID = qCRuleMethodID;
            TargetCategory = targetCategory;
            TargetColumn = targetColumn;
            LocationID = locationID;
            Active = active;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// Properties are public and settable, so a caller can change criteria after construction,
        /// before the selection factory reads them.
        /// </summary>
        public int? SampleTemplateConfigurationQCRuleID { get; set; }
        public long? SampleTemplateConfigurationID { get; set; }
        public int? QCRuleMethodID { get; set; }
        public string TargetCategory { get; set; }
        public string TargetColumn { get; set; }
        public int? LocationID { get; set; }
        public bool? Active { get; set; }
        /// <summary>
        /// Paging and sorting values travel with the filters and are forwarded to the procedure
        /// without any check here.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }

    /// <summary>
    /// Factory for GetSampleTemplateConfigurationQCRuleSearch
    /// </summary>
    internal sealed class GetSampleTemplateConfigurationQCRuleSearchSelectionFactory : ISelectionFactory<GetSampleTemplateConfigurationQCRuleSearchIdentity>
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Constructs and returns a command to search <see cref="SampleTemplateConfigurationQCRule"/>s in the database.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, GetSampleTemplateConfigurationQCRuleSearchIdentity domainObject)
        {
            // Every criterion is added with its value even when null, unlike the update factory's
            // no-value overload; parameter types follow the identity's property types, for example
            // Int64 for the configuration ID.
            DbCommand dbCommand = db.GetStoredProcCommand("GetSampleTemplateConfigurationQCRuleSearch");
            db.AddInParameter(dbCommand, "sampleTemplateConfigurationQCRuleID", DbType.Int32, domainObject.SampleTemplateConfigurationQCRuleID);
            db.AddInParameter(dbCommand, "sampleTemplateConfigurationID", DbType.Int64, domainObject.SampleTemplateConfigurationID);
            db.AddInParameter(dbCommand, "qCRuleMethodID", DbType.Int32, domainObject.QCRuleMethodID);
            db.AddInParameter(dbCommand, "targetCategory", DbType.String, domainObject.TargetCategory);
            db.AddInParameter(dbCommand, "targetColumn", DbType.String, domainObject.TargetColumn);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            // Active is a nullable bool here, so a null is forwarded as the parameter value.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            // CurrentPage and PageSize are Int32 parameters; no range check is made before they
            // are sent.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Covers exactly the ten names added by ConstructSelectCommand, including the paging and
        /// sort parameters, so a validation error on any of them can be reported against a
        /// property.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sampleTemplateConfigurationQCRuleID":
                    return "SampleTemplateConfigurationQCRuleID";
                case "sampleTemplateConfigurationID":
                    return "SampleTemplateConfigurationID";
                case "qCRuleMethodID":
                    return "QCRuleMethodID";
                case "targetCategory":
                    return "TargetCategory";
                case "targetColumn":
                    return "TargetColumn";
                case "locationID":
                    return "LocationID";
                case "active":
                    return "Active";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // Any name outside those ten throws, and that ArgumentException escapes
                    // HandleSqlException in place of a validation exception.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }


    /// <summary>
    /// Factory for constructing a deletion of a <see cref="SampleTemplateConfigurationQCRule"/>.
    /// </summary>
    internal sealed class SampleTemplateConfigurationQCRuleDeleteFactory : IDeleteFactory<int>
    {
        #region IModificationFactory Members

        /// <summary>
        /// Constructs and returns a command to delete a <see cref="SampleTemplateConfigurationQCRule"/> from the database.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="SampleTemplateConfigurationQCRuleID">The ID of the <see cref="SampleTemplateConfigurationQCRule"/> to delete.</param>
        /// <returns></returns>
        public DbCommand ConstructDeleteCommand(Database db, int SampleTemplateConfigurationQCRuleID)
        {
            // The delete command takes only the rule ID, with the same capitalised parameter name
            // as the by-ID selection.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteSampleTemplateConfigurationQCRule");
            // Sent as Int32, consistent with the integer ID type of the selection command.
            db.AddInParameter(dbCommand, "SampleTemplateConfigurationQCRuleID", DbType.Int32, SampleTemplateConfigurationQCRuleID);
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only the ID parameter can be named in a validation error from the delete procedure; any
        /// other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "SampleTemplateConfigurationQCRuleID":
                    return "SampleTemplateConfigurationQCRuleID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

    #endregion
}
