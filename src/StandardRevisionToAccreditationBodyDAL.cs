            /*
             * Provides data access for the links between scheme standard revisions and
             * accreditation bodies, along with row readers and command builders for standards,
             * their locations and standard set details. Command factories turn a key, a set of
             * search values, an XML string or an entity into a stored-procedure DbCommand. Each of
             * these factories also acts as a name mapper from database parameter names to entity
             * property names. Domain object factories copy one data-reader row into a new entity
             * and skip NULL columns. The repository pairs a command factory with a row factory,
             * hands both to the inherited Find, FindOne, Add, Remove and Save methods, and turns
             * any SqlException into a repository exception through the same factory's mapper;
             * every repository call creates fresh factory instances, so no state is shared between
             * calls.
             */
            using System;
            using System.Collections.Generic;
            using System.Text;
            using System.Data;
            using System.Data.Common;
            using System.Data.SqlClient;
            using System.Globalization;
            using Microsoft.Practices.EnterpriseLibrary.Data;
            using BraveNor.LIMS.DAL.BusinessEntities;
            using BraveNor.LIMS.DAL.DataAccess.Generic;

            #region ./ProcessManyStandardRevisionToAccreditationBodyXMLFactory.cs
            namespace BraveNor.LIMS.DAL.DataAccess
            {
                /// <summary>
                /// Builds one StandardRevisionToAccreditationBody from a row returned by
                /// ProcessManyStandardRevisionToAccreditationBodyXML. The repository's
                /// ProcessManyStandardRevisionToAccreditationBodyXML method passes it to Find as
                /// the row factory.
                /// </summary>
                internal class ProcessManyStandardRevisionToAccreditationBodyXMLFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody>
                {
                    #region IDomainObjectFactory<StandardRevisionToAccreditationBody> Members

                    /// <summary>
                    /// Every column named below must be in the result set, because GetOrdinal is
                    /// called for each one whatever its value. A column holding NULL leaves the
                    /// matching property at whatever the new entity starts with. The reader must
                    /// already be positioned on a row, since Construct never advances it.
                    /// </summary>
                    public BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody Construct(IDataReader reader)
                    {
                        BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody standardRevisionToAccreditationBody = new BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody();
                        // Each field follows the same two steps: look up the column index by name,
                        // then read the column only when it is not NULL, because typed getters
                        // such as GetInt32 cannot return a database NULL.
                        int standardRevisionToAccreditationBodyIDFieldIndex = reader.GetOrdinal("StandardRevisionToAccreditationBodyID");
                        if (!reader.IsDBNull(standardRevisionToAccreditationBodyIDFieldIndex))
                        {
                            standardRevisionToAccreditationBody.StandardRevisionToAccreditationBodyID = reader.GetInt32(standardRevisionToAccreditationBodyIDFieldIndex);
                        }

                        int schemeToStandardRevisionIDFieldIndex = reader.GetOrdinal("SchemeToStandardRevisionID");
                        if (!reader.IsDBNull(schemeToStandardRevisionIDFieldIndex))
                        {
                            standardRevisionToAccreditationBody.SchemeToStandardRevisionID = reader.GetInt32(schemeToStandardRevisionIDFieldIndex);
                        }

                        int accreditationBodyIDFieldIndex = reader.GetOrdinal("AccreditationBodyID");
                        if (!reader.IsDBNull(accreditationBodyIDFieldIndex))
                        {
                            standardRevisionToAccreditationBody.AccreditationBodyID = reader.GetInt32(accreditationBodyIDFieldIndex);
                        }

                        int divisionIDFieldIndex = reader.GetOrdinal("DivisionID");
                        if (!reader.IsDBNull(divisionIDFieldIndex))
                        {
                            // DivisionID is read with GetInt16, so the column has to come back as
                            // a 16-bit integer (smallint). The insert, update and delete factories
                            // send it as DbType.Int16 to match.
                            standardRevisionToAccreditationBody.DivisionID = reader.GetInt16(divisionIDFieldIndex);
                        }

                        int locationIDFieldIndex = reader.GetOrdinal("LocationID");
                        if (!reader.IsDBNull(locationIDFieldIndex))
                        {
                            standardRevisionToAccreditationBody.LocationID = reader.GetInt32(locationIDFieldIndex);
                        }

                        int minReportThresholdFieldIndex = reader.GetOrdinal("MinReportThreshold");
                        if (!reader.IsDBNull(minReportThresholdFieldIndex))
                        {
                            // MinReportThreshold is read as a decimal and stored unchanged, with
                            // no rounding or scale adjustment here.
                            standardRevisionToAccreditationBody.MinReportThreshold = reader.GetDecimal(minReportThresholdFieldIndex);
                        }

                        int flagsFieldIndex = reader.GetOrdinal("Flags");
                        if (!reader.IsDBNull(flagsFieldIndex))
                        {
                            // Flags is copied as a plain Int32, and no bit in it is interpreted
                            // here.
                            standardRevisionToAccreditationBody.Flags = reader.GetInt32(flagsFieldIndex);
                        }

                        int createdOnFieldIndex = reader.GetOrdinal("CreatedOn");
                        if (!reader.IsDBNull(createdOnFieldIndex))
                        {
                            standardRevisionToAccreditationBody.CreatedOn = reader.GetDateTime(createdOnFieldIndex);
                        }

                        int createdByFieldIndex = reader.GetOrdinal("CreatedBy");
                        if (!reader.IsDBNull(createdByFieldIndex))
                        {
                            // CreatedBy and LastUpdatedBy are read with GetString, so these
                            // columns must be character types.
                            standardRevisionToAccreditationBody.CreatedBy = reader.GetString(createdByFieldIndex);
                        }

                        int lastUpdatedOnFieldIndex = reader.GetOrdinal("LastUpdatedOn");
                        if (!reader.IsDBNull(lastUpdatedOnFieldIndex))
                        {
                            standardRevisionToAccreditationBody.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnFieldIndex);
                        }

                        int lastUpdatedByFieldIndex = reader.GetOrdinal("LastUpdatedBy");
                        if (!reader.IsDBNull(lastUpdatedByFieldIndex))
                        {
                            standardRevisionToAccreditationBody.LastUpdatedBy = reader.GetString(lastUpdatedByFieldIndex);
                        }

                        // Neither the insert factory nor the update factory sends ActionRequired.
                        // Setting it on an entity before Add or Save therefore has no effect on
                        // those commands; it only flows from these result rows into the entity.
                        int actionRequiredFieldIndex = reader.GetOrdinal("ActionRequired");
                        if (!reader.IsDBNull(actionRequiredFieldIndex))
                        {
                            standardRevisionToAccreditationBody.ActionRequired = reader.GetString(actionRequiredFieldIndex);
                        }

                        return standardRevisionToAccreditationBody;
                    }

                    #endregion
                }
            }

            #endregion

            #region ./ProcessManyStandardRevisionToAccreditationBodyXMLSelectionFactory.cs
            namespace BraveNor.LIMS.DAL.DataAccess
            {
                /// <summary>
                /// Supplies the command for the bulk XML stored procedure. It is the selection half
                /// of ProcessManyStandardRevisionToAccreditationBodyXML;
                /// ProcessManyStandardRevisionToAccreditationBodyXMLFactory reads the rows that the
                /// procedure returns.
                /// </summary>
                internal sealed class ProcessManyStandardRevisionToAccreditationBodyXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
                {
                    #region ISelectionFactory<StandardRevisionToAccreditationBody> Members

                    /// <summary>
                    /// The whole XML document goes in as a single string parameter named XML. The
                    /// stored procedure defines its structure, and this method neither checks nor
                    /// changes the text.
                    /// </summary>
                    public DbCommand ConstructSelectCommand(Database db, string itemXML)
                    {
                        DbCommand selectionCommand = db.GetStoredProcCommand("ProcessManyStandardRevisionToAccreditationBodyXML");
                        db.AddInParameter(selectionCommand, "XML", DbType.String, itemXML);
                        return selectionCommand;
                    }

                    #endregion

                    #region IDbToBusinessEntityNameMapper Members

                    /// <summary>
                    /// HandleSqlException calls this to turn the field name in a raised validation
                    /// message into an entity property name. Only XML is known. Any other name
                    /// throws ArgumentException with the unknown name as its message, and that
                    /// exception then replaces the validation exception the caller would otherwise
                    /// get.
                    /// </summary>
                    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
                    {
                        switch(dbParameter)
                        {
                            case "XML": return "XML";
                            default: throw new ArgumentException(dbParameter);
                        }
                    }

                    #endregion
                }
            }

            #endregion

            #region ./StandardRevisionToAccreditationBodyDeleteFactory.cs
            namespace BraveNor.LIMS.DAL.DataAccess
            {
                /// <summary>
                /// Builds the single-row delete command keyed by
                /// StandardRevisionToAccreditationBodyID. The repository's Remove(int) overload
                /// uses it both as the delete factory and as the name mapper for SQL errors.
                /// </summary>
                internal sealed class StandardRevisionToAccreditationBodyDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
                {
                    #region IDeleteFactory<StandardRevisionToAccreditationBody> Members

                    /// <summary>
                    /// The key is the only parameter sent; what happens when no row has that key is
                    /// decided by the stored procedure.
                    /// </summary>
                    public DbCommand ConstructDeleteCommand(Database db, int standardRevisionToAccreditationBodyID)
                    {
                        DbCommand deleteCommand = db.GetStoredProcCommand("DeleteStandardRevisionToAccreditationBody");
                        // This parameter name is PascalCase, unlike the camelCase names in the
                        // insert and update factories, and the mapper below matches that exact
                        // spelling.
                        db.AddInParameter(deleteCommand, "StandardRevisionToAccreditationBodyID", DbType.Int32, standardRevisionToAccreditationBodyID);
                        return deleteCommand;
                    }

                    #endregion

                    #region IDbToBusinessEntityNameMapper Members

                    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
                    {
                        switch (dbParameter)
                        {
                            case "StandardRevisionToAccreditationBodyID": return "StandardRevisionToAccreditationBodyID";
                            // The ArgumentException gets the resource text as its message and the
                            // unknown name as its parameter name.
                            default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                        }
                    }

                    #endregion
                }
            }

            #endregion

            #region ./DeleteStandardRevisionToAccreditationBodyBySchemeToStandardRevisionIDAndDivisionFactory.cs
            namespace BraveNor.LIMS.DAL.DataAccess
            {
                /// <summary>
                /// Builds a delete command that removes links by scheme standard revision and
                /// division. The two keys travel together as a Tuple because the delete factory
                /// interface takes a single generic argument.
                /// </summary>
                internal sealed class DeleteStandardRevisionToAccreditationBodyBySchemeToStandardRevisionIDAndDivisionFactory : IDeleteFactory<Tuple<int, short?>>, IDbToBusinessEntityNameMapper
                {
                    #region IDeleteFactory<int,short?> Members

                    /// <summary>
                    /// Item1 is the SchemeToStandardRevisionID and Item2 the DivisionID. Item2 may
                    /// be null and is passed straight to AddInParameter, whereas the insert and
                    /// update factories switch to the overload without a value for nulls. How a
                    /// null division affects the delete is decided by the stored procedure.
                    /// </summary>
                    public DbCommand ConstructDeleteCommand(Database db, Tuple<int, short?> tuple)
                    {
                        DbCommand deleteCommand = db.GetStoredProcCommand("DeleteStandardRevisionToAccreditationBodyBySchemeToStandardRevisionIDAndDivision");
                        db.AddInParameter(deleteCommand, "SchemeToStandardRevisionID", DbType.Int32, tuple.Item1);
                        db.AddInParameter(deleteCommand, "DivisionID", DbType.Int16, tuple.Item2);
                        return deleteCommand;
                    }

                    #endregion

                    #region IDbToBusinessEntityNameMapper Members

                    /// <summary>
                    /// Only the two PascalCase names used by ConstructDeleteCommand are recognised;
                    /// any other name raised by the procedure throws ArgumentException while a
                    /// validation error is being handled.
                    /// </summary>
                    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
                    {
                        switch (dbParameter)
                        {
                            case "SchemeToStandardRevisionID": return "SchemeToStandardRevisionID";
                            case "DivisionID": return "DivisionID";
                            default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                        }
                    }

                    #endregion
                }
            }

            #endregion

            #region ./StandardRevisionToAccreditationBodyInsertFactory.cs
            namespace BraveNor.LIMS.DAL.DataAccess
            {
                /// <summary>
                /// Builds the insert command for a new link and, after the command has run, writes
                /// the generated key back into the entity. It also maps the camelCase parameter
                /// names of that command to entity property names for validation errors.
                /// </summary>
                internal sealed class StandardRevisionToAccreditationBodyInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody>
                {
                    #region IInsertFactory<StandardRevisionToAccreditationBody> Members

                    /// <summary>
                    /// SchemeToStandardRevisionID and AccreditationBodyID are always sent with a
                    /// value. Each optional property is checked for null: when it is null, the
                    /// AddInParameter overload without a value declares only the name and type;
                    /// otherwise the value is attached. The output key is added last.
                    /// </summary>
                    public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody standardRevisionToAccreditationBody)
                    {
                        DbCommand insertCommand = db.GetStoredProcCommand("InsertStandardRevisionToAccreditationBody");
                        db.AddInParameter(insertCommand, "schemeToStandardRevisionID", DbType.Int32, standardRevisionToAccreditationBody.SchemeToStandardRevisionID);
                        db.AddInParameter(insertCommand, "accreditationBodyID", DbType.Int32, standardRevisionToAccreditationBody.AccreditationBodyID);
                        if(standardRevisionToAccreditationBody.DivisionID == null) { db.AddInParameter(insertCommand, "divisionID", DbType.Int16); }
                        else { db.AddInParameter(insertCommand, "divisionID", DbType.Int16, standardRevisionToAccreditationBody.DivisionID); }
                        if(standardRevisionToAccreditationBody.LocationID == null) { db.AddInParameter(insertCommand, "locationID", DbType.Int32); }
                        else { db.AddInParameter(insertCommand, "locationID", DbType.Int32, standardRevisionToAccreditationBody.LocationID); }
                        if(standardRevisionToAccreditationBody.MinReportThreshold == null) { db.AddInParameter(insertCommand, "minReportThreshold", DbType.Decimal); }
                        else { db.AddInParameter(insertCommand, "minReportThreshold", DbType.Decimal, standardRevisionToAccreditationBody.MinReportThreshold); }
                        if(standardRevisionToAccreditationBody.Flags == null) { db.AddInParameter(insertCommand, "flags", DbType.Int32); }
                        else { db.AddInParameter(insertCommand, "flags", DbType.Int32, standardRevisionToAccreditationBody.Flags); }
                        if(standardRevisionToAccreditationBody.CreatedOn == null) { db.AddInParameter(insertCommand, "createdOn", DbType.DateTime); }
                        else { db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, standardRevisionToAccreditationBody.CreatedOn); }
                        if(standardRevisionToAccreditationBody.CreatedBy == null) { db.AddInParameter(insertCommand, "createdBy", DbType.String); }
                        else { db.AddInParameter(insertCommand, "createdBy", DbType.String, standardRevisionToAccreditationBody.CreatedBy); }
                        if(standardRevisionToAccreditationBody.LastUpdatedOn == null) { db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime); }
                        else { db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, standardRevisionToAccreditationBody.LastUpdatedOn); }
                        if(standardRevisionToAccreditationBody.LastUpdatedBy == null) { db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String); }
                        else { db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, standardRevisionToAccreditationBody.LastUpdatedBy); }
                        // Declares the output parameter through which the stored procedure returns
                        // the new key. Its size is 4 bytes to match an Int32, and SetNewID reads
                        // it after the command has run.
                        db.AddOutParameter(insertCommand, "standardRevisionToAccreditationBodyID", DbType.Int32, 4);
                        return insertCommand;
                    }

                    /// <summary>
                    /// Must run only after the insert command has executed, because the output
                    /// parameter is filled by the procedure. The value is unboxed to int, so if the
                    /// procedure leaves it NULL the cast throws InvalidCastException instead of
                    /// setting an ID.
                    /// </summary>
                    public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody standardRevisionToAccreditationBody)
                    {
                        int standardRevisionToAccreditationBodyIDField = (int)db.GetParameterValue(command, "StandardRevisionToAccreditationBodyID");
                        standardRevisionToAccreditationBody.StandardRevisionToAccreditationBodyID = standardRevisionToAccreditationBodyIDField;
                    }

                    #endregion

                    #region IDbToBusinessEntityNameMapper Members

                    /// <summary>
                    /// Translates every parameter name of the insert command, including the output
                    /// key, from camelCase to the entity's PascalCase property name; for example,
                    /// divisionID becomes DivisionID. The match is exact and case-sensitive, so a
                    /// procedure that raises DivisionID:text falls to the default branch and throws
                    /// ArgumentException.
                    /// </summary>
                    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
                    {
                        switch (dbParameter)
                        {
                            case "standardRevisionToAccreditationBodyID": return "StandardRevisionToAccreditationBodyID";
                            case "schemeToStandardRevisionID": return "SchemeToStandardRevisionID";
                            case "accreditationBodyID": return "AccreditationBodyID";
                            case "divisionID": return "DivisionID";
                            case "locationID": return "LocationID";
                            case "minReportThreshold": return "MinReportThreshold";
                            case "flags": return "Flags";
                            case "createdOn": return "CreatedOn";
                            case "createdBy": return "CreatedBy";
                            case "lastUpdatedOn": return "LastUpdatedOn";
                            case "lastUpdatedBy": return "LastUpdatedBy";
                            default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                        }
                    }

                    #endregion
                }
            }

            #endregion

            #region ./StandardRevisionToAccreditationBodyRepository.cs
            namespace BraveNor.LIMS.DAL.DataAccess
            {
                /// <summary>
                /// Public entry point for reading and writing these links. Each method creates its
                /// factories, calls the matching inherited Repository operation, and sends a
                /// SqlException to HandleSqlException. HandleSqlException throws on every path, so
                /// the returns after the catch blocks exist only because the compiler cannot see
                /// that.
                /// </summary>
                public sealed class StandardRevisionToAccreditationBodyRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody>
                {
                    public StandardRevisionToAccreditationBodyRepository(string databaseName)
                        : base(databaseName)
                    { }

                    public List<BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody> GetAllFromStandardRevisionToAccreditationBody()
                    {
                        // The selection factory is declared outside the try block so that the
                        // catch block can pass it to HandleSqlException as the name mapper.
                        ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromStandardRevisionToAccreditationBodySelectionFactory();
                        try
                        {
                            // NullableIdentity is created with no values and passed as Find's
                            // selection argument, since Find always takes one argument of the
                            // selection factory's type.
                            NullableIdentity nullableIdentity = new NullableIdentity();
                            return Find<NullableIdentity>(selectionFactory, new GetAllFromStandardRevisionToAccreditationBodyFactory(), nullableIdentity);
                        }
                        catch (SqlException ex)
                        {
                            HandleSqlException(ex, selectionFactory);
                        }
                        return new List<BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody>();
                    }

                    /// <summary>
                    /// Uses FindOne rather than Find, so a single entity is expected instead of a
                    /// list; what comes back when no row matches is decided by the base class.
                    /// </summary>
                    public BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody GetStandardRevisionToAccreditationBodyByStandardRevisionToAccreditationBodyID(int standardRevisionToAccreditationBodyIDField)
                    {
                        ISelectionFactory<Int32> selectionFactory = new GetStandardRevisionToAccreditationBodyByStandardRevisionToAccreditationBodyIDSelectionFactory();
                        try
                        {
                            return FindOne<Int32>(selectionFactory, new GetStandardRevisionToAccreditationBodyByStandardRevisionToAccreditationBodyIDFactory(), standardRevisionToAccreditationBodyIDField);
                        }
                        catch (SqlException ex)
                        {
                            HandleSqlException(ex, selectionFactory);
                        }
                        return new BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody();
                    }

                    /// <summary>
                    /// Every filter is nullable so a caller can leave any of them out. The filters,
                    /// the paging values and sortBy are packed into one
                    /// GetStandardRevisionToAccreditationBodySearchIdentity because Find takes a
                    /// single selection argument. How nulls, page numbers and sortBy are
                    /// interpreted is left to the search selection factory and its procedure.
                    /// </summary>
                    public List<BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody> GetStandardRevisionToAccreditationBodySearch(Int32? standardRevisionToAccreditationBodyID, Int32? schemeToStandardRevisionID, Int32? accreditationBodyID, short? divisionID, Int32? locationID, Decimal? minReportThreshold, Int32? flags, Int32? currentPage, Int32? pageSize, string sortBy)
                    {
                        ISelectionFactory<GetStandardRevisionToAccreditationBodySearchIdentity> selectionFactory = new GetStandardRevisionToAccreditationBodySearchSelectionFactory();
                        try
                        {
                            GetStandardRevisionToAccreditationBodySearchIdentity getStandardRevisionToAccreditationBodySearchInstance = new GetStandardRevisionToAccreditationBodySearchIdentity(standardRevisionToAccreditationBodyID, schemeToStandardRevisionID, accreditationBodyID, divisionID, locationID, minReportThreshold, flags, currentPage, pageSize, sortBy);
                            return Find<GetStandardRevisionToAccreditationBodySearchIdentity>(selectionFactory, new GetStandardRevisionToAccreditationBodySearchFactory(), getStandardRevisionToAccreditationBodySearchInstance);
                        }
                        catch (SqlException ex)
                        {
                            HandleSqlException(ex, selectionFactory);
                        }
                        return new List<BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody>();
                    }

                    /// <summary>
                    /// Inserts through the inherited Add with the insert factory, which builds the
                    /// command and also provides SetNewID for the generated key. The same factory
                    /// instance acts as the mapper if the procedure raises a validation error, so
                    /// the error must name a camelCase parameter.
                    /// </summary>
                    public void Add(BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody standardRevisionToAccreditationBody)
                    {
                        StandardRevisionToAccreditationBodyInsertFactory insertFactory = new StandardRevisionToAccreditationBodyInsertFactory();
                        try
                        {
                            Add(insertFactory, standardRevisionToAccreditationBody);
                        }
                        catch (SqlException ex)
                        {
                            HandleSqlException(ex, insertFactory);
                        }
                    }

                    /// <summary>
                    /// Deletes one link by its key. A validation error raised by the procedure must
                    /// name StandardRevisionToAccreditationBodyID in PascalCase for the mapper to
                    /// recognise it.
                    /// </summary>
                    public void Remove(Int32 standardRevisionToAccreditationBodyID)
                    {
                        IDeleteFactory<Int32> deleteFactory = new StandardRevisionToAccreditationBodyDeleteFactory();
                        try
                        {
                            Remove<Int32>(deleteFactory, standardRevisionToAccreditationBodyID);
                        }
                        catch (SqlException ex)
                        {
                            HandleSqlException(ex, deleteFactory);
                        }
                    }
                    /// <summary>
                    /// Deletes links by scheme standard revision and division; divisionId may be
                    /// null and is forwarded as is.
                    /// </summary>
                    public void Remove(int schemeToStandardRevisionId, short? divisionId)
                    {
                        var deleteFactory = new DeleteStandardRevisionToAccreditationBodyBySchemeToStandardRevisionIDAndDivisionFactory();
                        try
                        {
                            // Tuple.Create infers Tuple<int, short?> from the arguments, matching
                            // the delete factory's type argument; the order fixes Item1 as the
                            // scheme revision and Item2 as the division.
                            Remove<Tuple<int, short?>>(deleteFactory, Tuple.Create(schemeToStandardRevisionId, divisionId));
                        }
                        catch (SqlException ex)
                        {
                            HandleSqlException(ex, deleteFactory);
                        }
                    }

                    /// <summary>
                    /// Updates an existing link through the inherited Save. The entity's
                    /// StandardRevisionToAccreditationBodyID is sent as the key, so it must already
                    /// hold the row's ID, for example from an earlier Add or a Get call.
                    /// </summary>
                    public void Save(BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody standardRevisionToAccreditationBody)
                    {
                        StandardRevisionToAccreditationBodyUpdateFactory updateFactory = new StandardRevisionToAccreditationBodyUpdateFactory();
                        try
                        {
                            Save(updateFactory, standardRevisionToAccreditationBody);
                        }
                        catch (SqlException ex)
                        {
                            HandleSqlException(ex, updateFactory);
                        }
                    }

                    /// <summary>
                    /// Sends a whole XML batch to the database in one call and returns the rows the
                    /// procedure reports back, each built by
                    /// ProcessManyStandardRevisionToAccreditationBodyXMLFactory.
                    /// </summary>
                    public List<BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody> ProcessManyStandardRevisionToAccreditationBodyXML(String itemXML)
                    {
                        ISelectionFactory<string> selectionFactory = new ProcessManyStandardRevisionToAccreditationBodyXMLSelectionFactory();
                        try
                        {
                            return Find<string>(selectionFactory, new ProcessManyStandardRevisionToAccreditationBodyXMLFactory(), itemXML);
                        }
                        catch (SqlException ex)
                        {
                            HandleSqlException(ex, selectionFactory);
                        }
                        return new List<BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody>();
                    }

                    /// <summary>
                    /// Converts a SqlException into a repository exception and never returns
                    /// normally. The first two checks fire only for user-raised errors whose State
                    /// marks a validation failure or a concurrency failure; everything else becomes
                    /// a RepositoryFailureException that wraps the original exception.
                    /// </summary>
                    private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
                    {
                        if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError && ex.State == SQLServer.ErrorCodes.ValidationError) // Business rule
                        {
                            // A validation message is expected in the form parameterName:text, and
                            // only the first error's message is read. For example,
                            // divisionID:Division is required splits into divisionID and Division
                            // is required; the insert factory maps divisionID to DivisionID, and
                            // the exception carries that property name and text. Text after a
                            // second colon is dropped. A message with no colon makes
                            // messageItems[1] throw IndexOutOfRangeException instead.
                            string[] messageItems = ex.Errors[0].Message.Split(':');
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageItems[0]), messageItems[1], ex);
                        }
                        if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError && ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError) // Concurrency violation 
                        {
                            // A concurrency violation keeps the server's message and wraps the
                            // SqlException, so callers can tell it apart from a validation
                            // failure.
                            throw new ConcurrencyViolationException(ex.Message, ex);
                        }
                        // Any other SQL error is wrapped unchanged, including user-raised errors
                        // with a different State.
                        throw new RepositoryFailureException(ex);
                    }
                }
            }

            #endregion

            #region ./StandardRevisionToAccreditationBodyUpdateFactory.cs
            namespace BraveNor.LIMS.DAL.DataAccess
            {
                /// <summary>
                /// Builds the update command for an existing link. It follows the same pattern as
                /// the insert factory, except that the key is an input parameter and there is no
                /// output parameter or SetNewID step.
                /// </summary>
                internal class StandardRevisionToAccreditationBodyUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody>
                {
                    #region IUpdateFactory<StandardRevisionToAccreditationBody> Members

                    /// <summary>
                    /// The key and both required foreign keys are always sent with a value. Each
                    /// optional property uses the AddInParameter overload without a value when it
                    /// is null. CreatedOn and CreatedBy are sent on every update too, taken from
                    /// the entity as it stands.
                    /// </summary>
                    public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.StandardRevisionToAccreditationBody standardRevisionToAccreditationBody)
                    {
                        DbCommand updateCommand = db.GetStoredProcCommand("UpdateStandardRevisionToAccreditationBody");
                        db.AddInParameter(updateCommand, "standardRevisionToAccreditationBodyID", DbType.Int32, standardRevisionToAccreditationBody.StandardRevisionToAccreditationBodyID);
                        db.AddInParameter(updateCommand, "schemeToStandardRevisionID", DbType.Int32, standardRevisionToAccreditationBody.SchemeToStandardRevisionID);
                        db.AddInParameter(updateCommand, "accreditationBodyID", DbType.Int32, standardRevisionToAccreditationBody.AccreditationBodyID);
                        if(standardRevisionToAccreditationBody.DivisionID == null) { db.AddInParameter(updateCommand, "divisionID", DbType.Int16); }
                        else { db.AddInParameter(updateCommand, "divisionID", DbType.Int16, standardRevisionToAccreditationBody.DivisionID); }
                        if(standardRevisionToAccreditationBody.LocationID == null) { db.AddInParameter(updateCommand, "locationID", DbType.Int32); }
                        else { db.AddInParameter(updateCommand, "locationID", DbType.Int32, standardRevisionToAccreditationBody.LocationID); }
                        if(standardRevisionToAccreditationBody.MinReportThreshold == null) { db.AddInParameter(updateCommand, "minReportThreshold", DbType.Decimal); }
                        else { db.AddInParameter(updateCommand, "minReportThreshold", DbType.Decimal, standardRevisionToAccreditationBody.MinReportThreshold); }
                        if(standardRevisionToAccreditationBody.Flags == null) { db.AddInParameter(updateCommand, "flags", DbType.Int32); }
                        else { db.AddInParameter(updateCommand, "flags", DbType.Int32, standardRevisionToAccreditationBody.Flags); }
                        if(standardRevisionToAccreditationBody.CreatedOn == null) { db.AddInParameter(updateCommand, "createdOn", DbType.DateTime); }
                        else { db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, standardRevisionToAccreditationBody.CreatedOn); }
                        if(standardRevisionToAccreditationBody.CreatedBy == null) { db.AddInParameter(updateCommand, "createdBy", DbType.String); }
                        else { db.AddInParameter(updateCommand, "createdBy", DbType.String, standardRevisionToAccreditationBody.CreatedBy); }
                        if(standardRevisionToAccreditationBody.LastUpdatedOn == null) { db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime); }
                        else { db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, standardRevisionToAccreditationBody.LastUpdatedOn); }
                        if(standardRevisionToAccreditationBody.LastUpdatedBy == null) { db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String); }
                        else { db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, standardRevisionToAccreditationBody.LastUpdatedBy); }
                        return updateCommand;
                    }

                    #endregion

                    #region IDbToBusinessEntityNameMapper Members

                    /// <summary>
                    /// Uses the same camelCase-to-PascalCase table as the insert factory. It must
                    /// stay in step with the parameter names in ConstructUpdateCommand, because a
                    /// name not listed here throws ArgumentException while a validation error is
                    /// being handled.
                    /// </summary>
                    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
                    {
                        switch (dbParameter)
                        {
                            case "standardRevisionToAccreditationBodyID": return "StandardRevisionToAccreditationBodyID";
                            case "schemeToStandardRevisionID": return "SchemeToStandardRevisionID";
                            case "accreditationBodyID": return "AccreditationBodyID";
                            case "divisionID": return "DivisionID";
                            case "locationID": return "LocationID";
                            case "minReportThreshold": return "MinReportThreshold";
                            case "flags": return "Flags";
                            case "createdOn": return "CreatedOn";
                            case "createdBy": return "CreatedBy";
                            case "lastUpdatedOn": return "LastUpdatedOn";
                            case "lastUpdatedBy": return "LastUpdatedBy";
                            default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                        }
                    }

                    #endregion
                }
            }

            #endregion
            #region ./GetManyStandardSetDetailByIDsFactory.cs
            namespace BraveNor.LIMS.DAL.DataAccess
            {
                /// <summary>
                /// Builds one StandardSetDetail from a reader row. All eight columns named below
                /// must be present in the result set, and a NULL column leaves its property unset.
                /// </summary>
                internal class GetManyStandardSetDetailByIDsFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.StandardSetDetail>
                {
                    #region IDomainObjectFactory<StandardSetDetail> Members

                    public BraveNor.LIMS.DAL.BusinessEntities.StandardSetDetail Construct(IDataReader reader)
                    {
                        BraveNor.LIMS.DAL.BusinessEntities.StandardSetDetail standardSetDetail = new BraveNor.LIMS.DAL.BusinessEntities.StandardSetDetail();
                        int standardIDFieldIndex = reader.GetOrdinal("StandardID");
                        if (!reader.IsDBNull(standardIDFieldIndex))
                        {
                            standardSetDetail.StandardID = reader.GetInt32(standardIDFieldIndex);
                        }

                        int standardSetDetailIDFieldIndex = reader.GetOrdinal("StandardSetDetailID");
                        if (!reader.IsDBNull(standardSetDetailIDFieldIndex))
                        {
                            standardSetDetail.StandardSetDetailID = reader.GetInt32(standardSetDetailIDFieldIndex);
                        }

                        int standardSetIDFieldIndex = reader.GetOrdinal("StandardSetID");
                        if (!reader.IsDBNull(standardSetIDFieldIndex))
                        {
                            standardSetDetail.StandardSetID = reader.GetInt32(standardSetIDFieldIndex);
                        }

                        int standardSequenceFieldIndex = reader.GetOrdinal("StandardSequence");
                        if (!reader.IsDBNull(standardSequenceFieldIndex))
                        {
                            // StandardSequence is read as an Int32 and copied unchanged; nothing
                            // here orders the rows by it.
                            standardSetDetail.StandardSequence = reader.GetInt32(standardSequenceFieldIndex);
                        }

                        int belongsToFieldIndex = reader.GetOrdinal("BelongsTo");
                        if (!reader.IsDBNull(belongsToFieldIndex))
                        {
                            standardSetDetail.BelongsTo = reader.GetString(belongsToFieldIndex);
                        }

                        int recordIDFieldIndex = reader.GetOrdinal("RecordID");
                        if (!reader.IsDBNull(recordIDFieldIndex))
                        {
                            // RecordID is read with GetString, so the column has to be a character
                            // type, not an integer.
                            standardSetDetail.RecordID = reader.GetString(recordIDFieldIndex);
                        }

                        int standardSetDetailNameFieldIndex = reader.GetOrdinal("StandardSetDetailName");
                        if (!reader.IsDBNull(standardSetDetailNameFieldIndex))
                        {
                            standardSetDetail.StandardSetDetailName = reader.GetString(standardSetDetailNameFieldIndex);
                        }

                        int setTypeFieldIndex = reader.GetOrdinal("SetType");
                        if (!reader.IsDBNull(setTypeFieldIndex))
                        {
                            standardSetDetail.SetType = reader.GetString(setTypeFieldIndex);
                        }

                        return standardSetDetail;
                    }

                    #endregion
                }
            }

            #endregion

            #region ./GetLocationsByStandardIDFactory.cs
            namespace BraveNor.LIMS.DAL.DataAccess
            {
                /// <summary>
                /// Builds a Standard from a row that includes location data. It reads the same
                /// columns as ProcessManyStandardSettingXMLFactory plus LocationName, so the result
                /// set must supply LocationName as well.
                /// </summary>
                internal class GetLocationsByStandardIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Standard>
                {
                    #region IDomainObjectFactory<Standard> Members

                    public BraveNor.LIMS.DAL.BusinessEntities.Standard Construct(IDataReader reader)
                    {
                        BraveNor.LIMS.DAL.BusinessEntities.Standard standard = new BraveNor.LIMS.DAL.BusinessEntities.Standard();
                        int standardIDFieldIndex = reader.GetOrdinal("StandardID");
                        if (!reader.IsDBNull(standardIDFieldIndex))
                        {
                            standard.StandardID = reader.GetInt32(standardIDFieldIndex);
                        }

                        int locationIDFieldIndex = reader.GetOrdinal("LocationID");
                        if (!reader.IsDBNull(locationIDFieldIndex))
                        {
                            standard.LocationID = reader.GetInt32(locationIDFieldIndex);
                        }

                        int standardNameFieldIndex = reader.GetOrdinal("StandardName");
                        if (!reader.IsDBNull(standardNameFieldIndex))
                        {
                            standard.StandardName = reader.GetString(standardNameFieldIndex);
                        }

                        int shortNameFieldIndex = reader.GetOrdinal("ShortName");
                        if (!reader.IsDBNull(shortNameFieldIndex))
                        {
                            standard.ShortName = reader.GetString(shortNameFieldIndex);
                        }

                        int flagsFieldIndex = reader.GetOrdinal("Flags");
                        if (!reader.IsDBNull(flagsFieldIndex))
                        {
                            standard.Flags = reader.GetInt32(flagsFieldIndex);
                        }

                        int locationNameFieldIndex = reader.GetOrdinal("LocationName");
                        if (!reader.IsDBNull(locationNameFieldIndex))
                        {
                            // LocationName is the only column this factory reads that
                            // ProcessManyStandardSettingXMLFactory does not.
                            standard.LocationName = reader.GetString(locationNameFieldIndex);
                        }

                        int lastUpdatedOnFieldIndex = reader.GetOrdinal("LastUpdatedOn");
                        if (!reader.IsDBNull(lastUpdatedOnFieldIndex))
                        {
                            standard.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnFieldIndex);
                        }

                        int lastUpdatedByFieldIndex = reader.GetOrdinal("LastUpdatedBy");
                        if (!reader.IsDBNull(lastUpdatedByFieldIndex))
                        {
                            standard.LastUpdatedBy = reader.GetString(lastUpdatedByFieldIndex);
                        }

                        int createdOnFieldIndex = reader.GetOrdinal("CreatedOn");
                        if (!reader.IsDBNull(createdOnFieldIndex))
                        {
                            standard.CreatedOn = reader.GetDateTime(createdOnFieldIndex);
                        }

                        int createdByFieldIndex = reader.GetOrdinal("CreatedBy");
                        if (!reader.IsDBNull(createdByFieldIndex))
                        {
                            standard.CreatedBy = reader.GetString(createdByFieldIndex);
                        }

                        return standard;
                    }

                    #endregion
                }
            }

            #endregion

            #region ./GetLocationsByStandardIDsSelectionFactory.cs
            namespace BraveNor.LIMS.DAL.DataAccess
            {
                /// <summary>
                /// Builds the command for GetLocationsByStandardIDs. Several standard IDs travel as
                /// one string parameter whose format is set by the stored procedure and is not
                /// checked here.
                /// </summary>
                internal class GetLocationsByStandardIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
                {
                    #region ISelectionFactory<Standard> Members

                    public DbCommand ConstructSelectCommand(Database db, string standardIDs)
                    {
                        DbCommand selectionCommand = db.GetStoredProcCommand("GetLocationsByStandardIDs");
                        db.AddInParameter(selectionCommand, "standardIDs", DbType.String, standardIDs);

                        return selectionCommand;
                    }

                    #endregion

                    #region IDbToBusinessEntityNameMapper Members

                    /// <summary>
                    /// Maps standardIDs to StandardIDs for validation errors; any other name throws
                    /// ArgumentException with that name as its message.
                    /// </summary>
                    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
                    {
                        switch (dbParameter)
                        {
                            case "standardIDs": return "StandardIDs";
                            default: throw new ArgumentException(dbParameter);
                        }
                    }

                    #endregion
                }
            }

            #endregion

            #region ./ProcessManyStandardSettingXMLFactory.cs
            namespace BraveNor.LIMS.DAL.DataAccess
            {
                /// <summary>
                /// Builds a Standard from a row returned by ProcessManyStandardSettingsXML.
                /// LocationName is not read, so a Standard built here leaves it unset.
                /// </summary>
                internal class ProcessManyStandardSettingXMLFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Standard>
                {
                    #region IDomainObjectFactory<Standard> Members

                    public BraveNor.LIMS.DAL.BusinessEntities.Standard Construct(IDataReader reader)
                    {
                        BraveNor.LIMS.DAL.BusinessEntities.Standard standard = new BraveNor.LIMS.DAL.BusinessEntities.Standard();
                        int standardIDFieldIndex = reader.GetOrdinal("StandardID");
                        if (!reader.IsDBNull(standardIDFieldIndex))
                        {
                            standard.StandardID = reader.GetInt32(standardIDFieldIndex);
                        }

                        int locationIDFieldIndex = reader.GetOrdinal("LocationID");
                        if (!reader.IsDBNull(locationIDFieldIndex))
                        {
                            standard.LocationID = reader.GetInt32(locationIDFieldIndex);
                        }

                        int standardNameFieldIndex = reader.GetOrdinal("StandardName");
                        if (!reader.IsDBNull(standardNameFieldIndex))
                        {
                            standard.StandardName = reader.GetString(standardNameFieldIndex);
                        }

                        int shortNameFieldIndex = reader.GetOrdinal("ShortName");
                        if (!reader.IsDBNull(shortNameFieldIndex))
                        {
                            standard.ShortName = reader.GetString(shortNameFieldIndex);
                        }

                        int flagsFieldIndex = reader.GetOrdinal("Flags");
                        if (!reader.IsDBNull(flagsFieldIndex))
                        {
                            standard.Flags = reader.GetInt32(flagsFieldIndex);
                        }

                        int lastUpdatedOnFieldIndex = reader.GetOrdinal("LastUpdatedOn");
                        if (!reader.IsDBNull(lastUpdatedOnFieldIndex))
                        {
                            standard.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnFieldIndex);
                        }

                        int lastUpdatedByFieldIndex = reader.GetOrdinal("LastUpdatedBy");
                        if (!reader.IsDBNull(lastUpdatedByFieldIndex))
                        {
                            standard.LastUpdatedBy = reader.GetString(lastUpdatedByFieldIndex);
                        }

                        int createdOnFieldIndex = reader.GetOrdinal("CreatedOn");
                        if (!reader.IsDBNull(createdOnFieldIndex))
                        {
                            standard.CreatedOn = reader.GetDateTime(createdOnFieldIndex);
                        }

                        int createdByFieldIndex = reader.GetOrdinal("CreatedBy");
                        if (!reader.IsDBNull(createdByFieldIndex))
                        {
                            standard.CreatedBy = reader.GetString(createdByFieldIndex);
                        }

                        return standard;
                    }

                    #endregion
                }
            }

            #endregion

            #region ./ProcessManyStandardSettingXMLSelectionFactory.cs
            namespace BraveNor.LIMS.DAL.DataAccess
            {
                /// <summary>
                /// Builds the command for the ProcessManyStandardSettingsXML procedure, whose name
                /// has a plural Settings unlike this class name; the XML string is passed whole as
                /// the XML parameter.
                /// </summary>
                internal class ProcessManyStandardSettingXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
                {
                    #region ISelectionFactory<Standard> Members

                    public DbCommand ConstructSelectCommand(Database db, string itemXML)
                    {
                        DbCommand selectionCommand = db.GetStoredProcCommand("ProcessManyStandardSettingsXML");
                        db.AddInParameter(selectionCommand, "XML", DbType.String, itemXML);

                        return selectionCommand;
                    }

                    #endregion

                    #region IDbToBusinessEntityNameMapper Members

                    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
                    {
                        switch (dbParameter)
                        {
                            // XML is the only name this mapper recognises, matching the single
                            // parameter of the command.
                            case "XML": return "XML";
                            default: throw new ArgumentException(dbParameter);
                        }
                    }

                    #endregion
                }
            }

            #endregion

            #region ./StandardDeleteIdentity.cs
            namespace BraveNor.LIMS.DAL.DataAccess
            {
                /// <summary>
                /// Object to loop in remove action which takes more than 1 parameter, in order to comply with provider framework.
                /// </summary>
                internal class StandardDeleteIdentity
                {
                    /// <summary>
                    /// Takes standardID first and locationID second. Both are Int32, so swapping
                    /// the arguments at a call site would compile without any error.
                    /// </summary>
                    public StandardDeleteIdentity(Int32 standardID, Int32 locationID)
                    {
                        LocationID = locationID;
                        StandardID = standardID;
                    }

                    public Int32 LocationID { get; set; }

                    public Int32 StandardID { get; set; }
                }
            }
            #endregion
