/*
 * Turns SampleSpec records into stored-procedure calls and back, with SampleSpecRepository as the
 * public entry point. Each repository method creates a command factory, hands it and the caller's
 * argument or entity to a matching method of the Repository base class, and leaves running the
 * command and reading rows to that base. Read factories map one result-set row into a SampleSpec.
 * The insert and update factories copy every writable property into a named parameter. Every
 * factory also maps stored-procedure parameter names back to entity property names, which
 * HandleSqlException needs to turn a database validation error into a
 * RepositoryValidationException about one property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Builds one SampleSpec from the current row of a result set, for the rows that
    /// ProcessManySampleSpecXML returns.
    /// </summary>
    internal class ProcessManySampleSpecXMLFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.SampleSpec>
    {
        /// <summary>
        /// Every column is looked up by name, so the order of columns in the result set does not
        /// matter. Each column named here must be present, because GetOrdinal fails on a missing
        /// name. A column whose value is NULL leaves its property at the value the new SampleSpec
        /// starts with.
        /// </summary>
        public SampleSpec Construct(IDataReader reader)
        {       
            BraveNor.LIMS.DAL.BusinessEntities.SampleSpec sampleSpec = new BraveNor.LIMS.DAL.BusinessEntities.SampleSpec();
            
            // SampleSpecID is read with GetInt64, so the column must come back as a 64-bit
            // integer; a different SQL type makes the typed getter throw an invalid cast.
            int identityOrdinal = reader.GetOrdinal("SampleSpecID");
            // Each value is tested with IsDBNull before its typed getter runs, because calling a
            // typed getter such as GetInt64 on a NULL value throws instead of returning a default.
            if(!reader.IsDBNull(identityOrdinal)) {
                sampleSpec.SampleSpecID = reader.GetInt64(identityOrdinal);
            }
            
            int sampleIDOrdinal = reader.GetOrdinal("SampleID");
            if(!reader.IsDBNull(sampleIDOrdinal)) {
                sampleSpec.SampleID = reader.GetInt64(sampleIDOrdinal);
            }

            int specIDOrdinal = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(specIDOrdinal))
            {
                // SpecID, SpecRuleID and Flags are read as 32-bit integers, while SampleSpecID and
                // SampleID are 64-bit; the column types must match these getters.
                sampleSpec.SpecID = reader.GetInt32(specIDOrdinal);
            }

            int specVersionNoOrdinal = reader.GetOrdinal("SpecVersionNo");
            if (!reader.IsDBNull(specVersionNoOrdinal))
            {
                // SpecVersionNo is read as a string, not a number, so the column must have a
                // character type.
                sampleSpec.SpecVersionNo = reader.GetString(specVersionNoOrdinal);
            }

            int specNameOrdinal = reader.GetOrdinal("SpecName");
            if (!reader.IsDBNull(specNameOrdinal))
            {
                sampleSpec.SpecName = reader.GetString(specNameOrdinal);
            }

            int specRuleIDOrdinal = reader.GetOrdinal("SpecRuleID");
            if (!reader.IsDBNull(specRuleIDOrdinal))
            {
                sampleSpec.SpecRuleID = reader.GetInt32(specRuleIDOrdinal);
            }

            int conditionOrdinal = reader.GetOrdinal("Condition");
            if (!reader.IsDBNull(conditionOrdinal))
            {
                sampleSpec.Condition = reader.GetString(conditionOrdinal);
            }

            int conditionColourOrdinal = reader.GetOrdinal("ConditionColour");
            if (!reader.IsDBNull(conditionColourOrdinal))
            {
                sampleSpec.ConditionColour = reader.GetString(conditionColourOrdinal);
            }

            int commentOrdinal = reader.GetOrdinal("Comment");
            if (!reader.IsDBNull(commentOrdinal))
            {
                sampleSpec.Comment = reader.GetString(commentOrdinal);
            }

            int reasonOrdinal = reader.GetOrdinal("Reason");
            if (!reader.IsDBNull(reasonOrdinal))
            {
                sampleSpec.Reason = reader.GetString(reasonOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                sampleSpec.Flags = reader.GetInt32(flagsOrdinal);
            }



            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(createdByOrdinal)) {
                sampleSpec.CreatedBy = reader.GetString(createdByOrdinal);
            }
            
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(createdOnOrdinal)) {
                // CreatedOn and LastUpdatedOn need a date/time column type for GetDateTime to
                // succeed.
                sampleSpec.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(lastUpdatedByOrdinal)) {
                sampleSpec.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(lastUpdatedOnOrdinal)) {
                sampleSpec.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

			// ActionRequired is read from the row, but neither SampleSpecInsertFactory nor
			// SampleSpecUpdateFactory sends it, so in this file it only flows from the database to
			// the entity.
			int actionRequiredOrdinal = reader.GetOrdinal( "ActionRequired" );
            if( !reader.IsDBNull( actionRequiredOrdinal ) )
            {
                sampleSpec.ActionRequired = reader.GetString( actionRequiredOrdinal );
            }

			// Only the current row is read here; moving the reader to the next row is left to the
			// caller.
			return sampleSpec; 
        }
    }

    /// <summary>
    /// Builds the command for ProcessManySampleSpecXML, which takes a single XML string and returns
    /// rows that ProcessManySampleSpecXMLFactory reads.
    /// </summary>
    internal sealed class ProcessManySampleSpecXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManySampleSpecXML");

            // The XML text travels as an ordinary string parameter named XML, so it reaches the
            // procedure as the caller supplied it.
            db.AddInParameter(command, "XML", DbType.String, itemXML);

            return command;
        }

        /// <summary>
        /// Only XML is a known parameter name here. HandleSqlException calls this method for a
        /// validation error raised while this command runs.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers in this file, the exception message here is the
                    // unknown name itself and no parameter name is set on the exception.
                    throw new ArgumentException(dbParameter);
            }
        }
    }

    /// <summary>
    /// Builds the DeleteSampleSpec command, which removes one SampleSpec selected by its 64-bit
    /// key.
    /// </summary>
    internal sealed class SampleSpecDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, long SampleSpecID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteSampleSpec");

            // The key is always sent with a value; there is no null branch, because the argument
            // is a non-nullable long.
            db.AddInParameter(command, "SampleSpecID", DbType.Int64, SampleSpecID);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "SampleSpecID":
                    return "SampleSpecID";
                // Any other name throws ArgumentException with the resource text as its message
                // and the unknown name as the parameter name.
                default: throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    /// <summary>
    /// Builds the InsertSampleSpec command from an entity and, through SetNewID, copies the key the
    /// procedure produced back onto that entity.
    /// </summary>
    internal sealed class SampleSpecInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.SampleSpec>
    {
        public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.SampleSpec sampleSpec)
        {
            // Parameter names here are camelCase and must match the procedure's parameter list;
            // the same spellings appear in MapDbParameterToBusinessEntityProperty below.
            DbCommand command = db.GetStoredProcCommand("InsertSampleSpec");

            // Each property gets the same two-way branch: when it is null the parameter is added
            // with no value, and otherwise the value is passed. The parameter therefore always
            // exists on the command, whatever the entity holds.
            if (sampleSpec.SampleID == null)
            {
                db.AddInParameter(command, "sampleID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(command, "sampleID", DbType.Int64, sampleSpec.SampleID);
            }

            if (sampleSpec.SpecID == null)
            {
                db.AddInParameter(command, "specID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "specID", DbType.Int32, sampleSpec.SpecID);
            }


            if (sampleSpec.SpecVersionNo == null)
                db.AddInParameter(command, "specVersionNo", DbType.String);
            else
                db.AddInParameter(command, "specVersionNo", DbType.String, sampleSpec.SpecVersionNo);

            if (sampleSpec.SpecName == null)
                db.AddInParameter(command, "specName", DbType.String);
            else
                db.AddInParameter(command, "specName", DbType.String, sampleSpec.SpecName);


            if (sampleSpec.SpecRuleID == null)
            {
                db.AddInParameter(command, "specRuleID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "specRuleID", DbType.Int32, sampleSpec.SpecRuleID);
            }

            if (sampleSpec.Condition == null)
                db.AddInParameter(command, "condition", DbType.String);
            else
                db.AddInParameter(command, "condition", DbType.String, sampleSpec.Condition);


            if (sampleSpec.ConditionColour == null)
                db.AddInParameter(command, "conditionColour", DbType.String);
            else
                db.AddInParameter(command, "conditionColour", DbType.String, sampleSpec.ConditionColour);


            if (sampleSpec.Comment == null)
                db.AddInParameter(command, "comment", DbType.String);
            else
                db.AddInParameter(command, "comment", DbType.String, sampleSpec.Comment);


            if (sampleSpec.Reason == null)
                db.AddInParameter(command, "reason", DbType.String);
            else
                db.AddInParameter(command, "reason", DbType.String, sampleSpec.Reason);


            if (sampleSpec.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, sampleSpec.Flags);
            }



            if(sampleSpec.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, sampleSpec.CreatedBy);

            // CreatedOn and the other audit fields are taken from the entity as they are; nothing
            // in this factory fills them in.
            if(sampleSpec.CreatedOn == null)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, sampleSpec.CreatedOn);

            if(sampleSpec.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, sampleSpec.LastUpdatedBy);

            if(sampleSpec.LastUpdatedOn == null)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, sampleSpec.LastUpdatedOn);

            
            // The new key comes back through an 8-byte output parameter, the size of a 64-bit
            // integer. SampleSpecID is never sent as an input, so any key already set on the
            // entity is ignored on insert.
            db.AddOutParameter(command, "sampleSpecID", System.Data.DbType.Int64 , 8);

            return command;
        }

        /// <summary>
        /// Must run after the command from ConstructInsertCommand has executed, because only then
        /// does the output parameter hold the new key.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.SampleSpec sampleSpec)
        {
            // The value is unboxed directly to long, so it must come back as a 64-bit integer that
            // is not NULL; a DBNull value makes this cast throw.
            long id = (long)db.GetParameterValue(command, "SampleSpecID");
            
            sampleSpec.SampleSpecID = id;
        }

        /// <summary>
        /// Maps each camelCase parameter of the insert procedure to its PascalCase property, for
        /// example specVersionNo to SpecVersionNo. HandleSqlException uses the result to name the
        /// property a validation error refers to.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sampleSpecID":
                    return "SampleSpecID";
                case "sampleID":
                    return "SampleID";
                case "specID":
                    return "SpecID";
                case "specVersionNo":
                    return "SpecVersionNo";
                case "specName":
                    return "SpecName";
                case "specRuleID":
                    return "SpecRuleID";
                case "condition":
                    return "Condition";
                case "conditionColour":
                    return "ConditionColour";
                case "comment":
                    return "Comment";
                case "reason":
                    return "Reason";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                // A name not listed, including one spelled with different casing, throws
                // ArgumentException. That exception then replaces the validation error being
                // translated.
                default: throw new ArgumentException( String.Format( System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), dbParameter );
            }
        }
    }

    /// <summary>
    /// Repository for the SampleSpec.
    /// </summary>
    public sealed class SampleSpecRepository: Repository<BraveNor.LIMS.DAL.BusinessEntities.SampleSpec>
    {
        /// <summary>
        /// Constructor for objects.
        /// </summary>
        /// <param name="databaseName">Name of the database.</param>
        /// <exception cref="ArgumentException"><c>databaseName</c> is a <b>null</b> reference (Nothing in Visual Basic) 
        /// or <see cref="String.Empty"/>.</exception>
        public SampleSpecRepository(string databaseName) : base( databaseName ) { }

        /// <summary>
        /// Get sampleSpecs.
        /// </summary>
        /// <returns>
        ///  sampleSpecs
        /// </returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.SampleSpec> GetAllFromSampleSpec()
        {
            // The factory is created outside the try block so that the catch block can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectAllFromSampleSpecFactory = new GetAllFromSampleSpecSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // NullableIdentity is an empty criterion; its only role is to fill the selection
                // factory's type parameter.
                return Find<NullableIdentity>(selectAllFromSampleSpecFactory, new GetAllFromSampleSpecFactory(), nullableIdentity);
            }
            catch (SqlException sqlException)
            {
                // HandleSqlException throws on every path, so a SqlException never leads to the
                // empty list below; callers receive a repository exception instead.
                this.HandleSqlException(sqlException, selectAllFromSampleSpecFactory);
            }
            // The compiler needs a return after the catch block, because it cannot see that
            // HandleSqlException always throws.
            return new List<BraveNor.LIMS.DAL.BusinessEntities.SampleSpec>();
        }


        /// <summary>
        /// Returns a collection of SampleSpec objects.
        /// </summary>
        /// <param name="xmlFields">XML List</param>
        /// <param name="searchField">Name of the field to search</param>
        /// <param name="extraParameter">Extra parameter passed to the search</param>
        /// <returns>sampleSpecs</returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.SampleSpec> GetManySampleSpecsByField(
            string xmlFields
            , string searchField, string extraParameter = "")
        {
            // The selection factory is typed concretely here rather than through
            // ISelectionFactory, but it is still passed to HandleSqlException as the mapper.
            GetManyByIDSSelectionFactory getManyByIDsFactory = new GetManyByIDSSelectionFactory();
            try
            {
                // The identity bundles the XML list, the field to search, the fixed text
                // GetManySampleSpecsByField and the optional extra parameter. That extra parameter
                // defaults to an empty string, not null.
                GetManyByIDSSearchIdentity getManyByIdIdentity = new GetManyByIDSSearchIdentity(xmlFields,
                searchField, "GetManySampleSpecsByField", extraParameter);

                // Rows are built by GetSampleSpecSearchFactory, the same row factory that
                // GetSampleSpecSearch uses, so both queries must return the columns it reads.
                return Find(getManyByIDsFactory, new GetSampleSpecSearchFactory(), getManyByIdIdentity);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, getManyByIDsFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.SampleSpec>();
        }


        /// <summary>
        /// Returns a SampleSpec object.
        /// </summary>
        /// <param name="SampleSpecIDField">SampleSpecID matching the SampleSpec to retrieve</param>
        /// <returns>sampleSpec</returns>
        public BraveNor.LIMS.DAL.BusinessEntities.SampleSpec GetSampleSpecBySampleSpecID(long SampleSpecIDField)
        {
            ISelectionFactory<long> getSampleSpecBySampleSpecIDFactory = new GetSampleSpecBySampleSpecIDSelectionFactory();
            try
            {
                // FindOne is given the key directly as the selection argument; what it returns
                // when no row matches is decided in the base class.
                return FindOne(getSampleSpecBySampleSpecIDFactory, new GetSampleSpecBySampleSpecIDFactory(), SampleSpecIDField);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, getSampleSpecBySampleSpecIDFactory);
            }
            // As in the list methods, this return is only there for the compiler;
            // HandleSqlException throws before it could run.
            return new BraveNor.LIMS.DAL.BusinessEntities.SampleSpec();
        }


        /// <summary>
        /// Returns a collection of SampleSpec objects.
        /// </summary>
        /// <param name="sampleSpecID">SampleSpecID matching to retrieve</param>
        /// <param name="sampleID">SampleID matching to retrieve</param>
        /// <param name="specID">SpecID matching to retrieve</param>
        /// <param name="specVersionNo">SpecVersionNo matching to retrieve</param>
        /// <param name="specName">SpecName matching to retrieve</param>
        /// <param name="specRuleID">SpecRuleID matching to retrieve</param>
        /// <returns>sampleSpecs</returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.SampleSpec> GetSampleSpecSearch(Int64? sampleSpecID, Int64? sampleID, Int32? specID, 
            String specVersionNo, String specName, Int32? specRuleID, Int32? currentPage, Int32? pageSize, string sortBy)
        {
            ISelectionFactory<GetSampleSpecSearchIdentity> getSampleSpecSearchFactory = new GetSampleSpecSearchSelectionFactory();
            try
            {
                // All nine arguments go into one identity object. Null filter values, paging
                // values and sortBy are passed on unchanged.
                GetSampleSpecSearchIdentity getSampleSpecSearchIdentity = new GetSampleSpecSearchIdentity(sampleSpecID, sampleID, specID, specVersionNo, specName, specRuleID, currentPage, pageSize, sortBy);
                return Find(getSampleSpecSearchFactory, new GetSampleSpecSearchFactory(), getSampleSpecSearchIdentity);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, getSampleSpecSearchFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.SampleSpec>();
        }


        /// <summary>
        /// Add SampleSpec.
        /// </summary>
        /// <param name="sampleSpec">Instance of SampleSpec</param>
        public void Add(BraveNor.LIMS.DAL.BusinessEntities.SampleSpec sampleSpec)
        {
            SampleSpecInsertFactory insertFactory = new SampleSpecInsertFactory();
            try
            {
                // This calls the base class Add with the insert factory; the entity's SampleSpecID
                // is expected to be set through SetNewID after the insert.
                Add(insertFactory, sampleSpec);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, insertFactory);
            }
        }


        /// <summary>
        /// Remove an existing SampleSpec.
        /// </summary>
        /// <param name="SampleSpecID">ID of the SampleSpec to remove.</param>
        public void Remove(long SampleSpecID)
        {
            // The delete factory's mapper only knows SampleSpecID, so a validation error that
            // names any other parameter ends in ArgumentException.
            IDeleteFactory<long> deleteFactory = new SampleSpecDeleteFactory();
            try
            {
                Remove(deleteFactory, SampleSpecID);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, deleteFactory);
            }
        }

        /// <summary>
        /// Save an existing SampleSpec.
        /// </summary>
        /// <param name="sampleSpec">The SampleSpec to save.</param>
        public void Save(BraveNor.LIMS.DAL.BusinessEntities.SampleSpec sampleSpec)
        {
            // Save sends every column, SampleSpecID included, through SampleSpecUpdateFactory.
            SampleSpecUpdateFactory updateFactory = new SampleSpecUpdateFactory();
            try
            {
                Save(updateFactory, sampleSpec);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, updateFactory);
            }
        }

		/// <summary>Return SampleSpecs based on XML input.</summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.SampleSpec> ProcessManySampleSpecXML(string itemXML)
        {
            ISelectionFactory<string> processManySampleSpecXMLSelectionFactory = new ProcessManySampleSpecXMLSelectionFactory();

            try
            {
                // The XML string itself is the selection criterion, so no identity object is
                // created here.
                return Find(processManySampleSpecXMLSelectionFactory, new ProcessManySampleSpecXMLFactory(), itemXML);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, processManySampleSpecXMLSelectionFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.SampleSpec>();
        }

		/// <summary>
		/// Turns a SqlException into one of three repository exceptions and throws on every path;
		/// it never returns normally.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised deliberately by the stored procedures get special handling; any
            // other error number goes straight to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The first error's message is expected in the form parameter:text. For example,
                // "specName:Required" splits into "specName" and "Required". The split runs before
                // State is checked, so it also happens for concurrency errors, where its result is
                // not used.
                string[] exceptionMessage = ex.Errors[0].Message.Split(':');

                // The error's State value picks the kind of failure. A user-raised error with any
                // other state falls through to RepositoryFailureException.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The parameter name is turned into a property name by the mapper of the
                        // factory that built the failing command, so the procedure's name must be
                        // listed in that mapper. The message must contain a colon, or reading
                        // index 1 throws IndexOutOfRangeException.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(
                            exceptionMessage[0]), exceptionMessage[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // A concurrency violation keeps the full server message and the original
                        // exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Every other SqlException, including a user-raised one with an unexpected state, is
            // wrapped as RepositoryFailureException.
            throw new RepositoryFailureException(ex);
        }
    }

    /// <summary>
    /// Factory to update a SampleSpec.
    /// </summary>
    internal class SampleSpecUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.SampleSpec>
    {
        /// <summary>
        /// Builds the UpdateSampleSpec command. It sends the same columns as the insert and adds
        /// the key first.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.SampleSpec sampleSpec)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateSampleSpec");

            // The key is always passed as a value with no null check, because the update has to
            // name an existing row.
            db.AddInParameter(command, "sampleSpecID", System.Data.DbType.Int64, sampleSpec.SampleSpecID);

            // The null-or-value branches match the insert factory, so every parameter is present
            // on the command whatever the entity holds.
            if (sampleSpec.SampleID == null)
            {
                db.AddInParameter(command, "sampleID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(command, "sampleID", DbType.Int64, sampleSpec.SampleID);
            }

            if (sampleSpec.SpecID == null)
            {
                db.AddInParameter(command, "specID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "specID", DbType.Int32, sampleSpec.SpecID);
            }


            if (sampleSpec.SpecVersionNo == null)
                db.AddInParameter(command, "specVersionNo", DbType.String);
            else
                db.AddInParameter(command, "specVersionNo", DbType.String, sampleSpec.SpecVersionNo);

            if (sampleSpec.SpecName == null)
                db.AddInParameter(command, "specName", DbType.String);
            else
                db.AddInParameter(command, "specName", DbType.String, sampleSpec.SpecName);


            if (sampleSpec.SpecRuleID == null)
            {
                db.AddInParameter(command, "specRuleID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "specRuleID", DbType.Int32, sampleSpec.SpecRuleID);
            }

            if (sampleSpec.Condition == null)
                db.AddInParameter(command, "condition", DbType.String);
            else
                db.AddInParameter(command, "condition", DbType.String, sampleSpec.Condition);


            if (sampleSpec.ConditionColour == null)
                db.AddInParameter(command, "conditionColour", DbType.String);
            else
                db.AddInParameter(command, "conditionColour", DbType.String, sampleSpec.ConditionColour);


            if (sampleSpec.Comment == null)
                db.AddInParameter(command, "comment", DbType.String);
            else
                db.AddInParameter(command, "comment", DbType.String, sampleSpec.Comment);


            if (sampleSpec.Reason == null)
                db.AddInParameter(command, "reason", DbType.String);
            else
                db.AddInParameter(command, "reason", DbType.String, sampleSpec.Reason);


            if (sampleSpec.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, sampleSpec.Flags);
            }



            if(sampleSpec.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, sampleSpec.CreatedBy);

            if(sampleSpec.CreatedOn == null)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, sampleSpec.CreatedOn);

            if(sampleSpec.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, sampleSpec.LastUpdatedBy);

            if(sampleSpec.LastUpdatedOn == null)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, sampleSpec.LastUpdatedOn);

            
            // Unlike the insert, no output parameter is added, and nothing is copied back onto the
            // entity after the update.
            return command;
        }

        /// <summary>
        /// Same mapping as the insert factory, including sampleSpecID, which the update sends as an
        /// input. Any name not listed throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sampleSpecID":
                    return "SampleSpecID";
                case "sampleID":
                    return "SampleID";
                case "specID":
                    return "SpecID";
                case "specVersionNo":
                    return "SpecVersionNo";
                case "specName":
                    return "SpecName";
                case "specRuleID":
                    return "SpecRuleID";
                case "condition":
                    return "Condition";
                case "conditionColour":
                    return "ConditionColour";
                case "comment":
                    return "Comment";
                case "reason":
                    return "Reason";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                default: throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
