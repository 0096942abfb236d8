/*
 * Maps the Spec entity to stored procedures: small factory classes each either build one DbCommand
 * or turn one result row into a Spec, and SpecRepository pairs them in each public method. A read
 * passes a selection factory, which fills procedure parameters from an int key, a tuple or a
 * GetSpecSearchIdentity, to the inherited Find or FindOne, together with a row factory that copies
 * named columns into a new Spec. Writes pass an insert, update or delete factory to the inherited
 * Add, Save or Remove. The command factories defined here also map procedure parameter names back
 * to entity property names, so HandleSqlException can report a database validation error against a
 * property. HandleSqlException never returns normally, so the fallback return after each catch is
 * there only to satisfy the compiler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BLEntities = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{


    #region GetSpecBySpecIDFactory


    /// <summary>
    /// Turns one reader row into a Spec from the sixteen base columns. GetSpecBySpecID and
    /// GetSpecsByPreformedHeaderIDsSearch both use it, so each of their procedures must return
    /// every one of these columns.
    /// </summary>
    internal sealed class GetSpecBySpecIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Spec>
    {
        /// <summary>
        /// Never calls Read, so the caller must already have the reader on a row. Columns are found
        /// by name, so their order in the result does not matter, but a missing column makes
        /// GetOrdinal throw rather than being skipped.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.Spec Construct(System.Data.IDataReader reader)
        {
            const string SpecIDField = "SpecID";
            const string VersionNoField = "VersionNo";
            const string SpecNameField = "SpecName";
            const string SpecDescriptionField = "SpecDescription";
            const string StatusIDField = "StatusID";
            const string ParentSpecIDField = "ParentSpecID";
            const string SourceField = "Source";
            const string ApprovedByField = "ApprovedBy";
            const string ApprovedOnField = "ApprovedOn";
            const string FlagsField = "Flags";
            const string CreatedByField = "CreatedBy";
            const string CreatedOnField = "CreatedOn";
            const string LastUpdatedByField = "LastUpdatedBy";
            const string LastUpdatedOnField = "LastUpdatedOn";
            const string LocationIDField = "LocationID";
            const string DivisionIDField = "DivisionID";

            // A new entity per row; a column that is NULL is not assigned, so that property keeps
            // whatever default the Spec constructor gives it.
            BLEntities.Spec spec = new BraveNor.LIMS.DAL.BusinessEntities.Spec();

            int ordinalPosition;

            // Each block follows one pattern: resolve the ordinal by name, skip if the value is
            // DBNull, else read it with a typed getter. The typed getters do not convert, so the
            // SQL type must match; SpecID must arrive as a 32-bit int, not a bigint.
            ordinalPosition = reader.GetOrdinal(SpecIDField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.SpecID = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(VersionNoField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.VersionNo = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(SpecNameField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.SpecName = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(SpecDescriptionField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.SpecDescription = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(StatusIDField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.StatusID = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(ParentSpecIDField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.ParentSpecID = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(SourceField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.Source = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(ApprovedByField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.ApprovedBy = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(ApprovedOnField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                // ApprovedOn is read as a DateTime here, while GetSpecSearchIdentity carries
                // approvedOn as a string, so the two directions use different types for the same
                // field.
                spec.ApprovedOn = reader.GetDateTime(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(FlagsField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.Flags = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(CreatedByField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.CreatedBy = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(CreatedOnField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.CreatedOn = reader.GetDateTime(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(LastUpdatedByField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.LastUpdatedBy = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(LastUpdatedOnField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.LastUpdatedOn = reader.GetDateTime(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(LocationIDField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.LocationID = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(DivisionIDField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                // DivisionID is the only 16-bit column, matching the Int16 parameter in the search
                // and insert commands. GetInt16 needs a smallint column and throws on an int one.
                spec.DivisionID = reader.GetInt16(ordinalPosition);
            }

            return spec;
        }
    }


    #endregion

    #region GetSpecBySpecIDSelectionFactory


    /// <summary>
    /// Builds the GetSpecBySpecID call from a bare integer key and maps that single parameter name
    /// for error reporting.
    /// </summary>
    internal sealed class GetSpecBySpecIDSelectionFactory :
        ISelectionFactory<int>,
        IDbToBusinessEntityNameMapper
    {
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, int SpecID)
        {
            // The procedure name is a literal and must match the database object exactly.
            System.Data.Common.DbCommand command = db.GetStoredProcCommand("GetSpecBySpecID");

            // The parameter is named SpecID with a capital S, the same text the mapper below
            // accepts, so a validation error that the procedure raises against it can be traced to
            // the entity property.
            db.AddInParameter(command, "SpecID", System.Data.DbType.Int32, SpecID);

            return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // String equality is ordinal and case-sensitive, so the lowercase specID used by the
            // search and insert commands would not match here and would fall through to the
            // exception.
            if (dbParameter == "SpecID")
            {
                return "SpecID";
            }

            // Any other name raises ArgumentException, with the formatted resource text as the
            // message and the unrecognised name as ParamName. When called from HandleSqlException,
            // this replaces the RepositoryValidationException the caller would otherwise get.
            throw new System.ArgumentException(
                string.Format(
                    System.Globalization.CultureInfo.CurrentCulture,
                    BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName),
                dbParameter);
        }

        #endregion
    }


    #endregion

    #region GetSpecsByPreformedHeaderIDsSearchSelectionFactory


    /// <summary>
    /// Selection factory whose identity is a pair: Item1 is the header ID list sent as one string,
    /// and Item2 is an optional active filter.
    /// </summary>
    internal sealed class GetSpecsByPreformedHeaderIDsSearchSelectionFactory :
        ISelectionFactory<Tuple<string, bool?>>,
        IDbToBusinessEntityNameMapper
    {
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, Tuple<string, bool?> idObject)
        {
            // The procedure name is GetSpecByPreformedHeaderIDsSearch, with Spec singular unlike
            // the class name, and it must match the database exactly.
            System.Data.Common.DbCommand command = db.GetStoredProcCommand("GetSpecByPreformedHeaderIDsSearch");

            // The whole ID list travels as one String parameter, so the command carries exactly
            // two parameters however many IDs are requested; any splitting of the list happens
            // inside the procedure.
            db.AddInParameter(command, "preformedHeaderIDs", System.Data.DbType.String, idObject.Item1);
            // A null Item2 is still added as a parameter, not left out, so the procedure always
            // sees both parameters.
            db.AddInParameter(command, "active", System.Data.DbType.Boolean, idObject.Item2);

            return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only these two lowercase names are recognised; a validation error naming
                // anything else surfaces as ArgumentException.
                case "preformedHeaderIDs": return "PreformedHeaderIDs";
                case "active": return "Active";
                default:
                    throw new System.ArgumentException(
                        string.Format(
                            System.Globalization.CultureInfo.CurrentCulture,
                            BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }


    #endregion

    #region GetSpecSearchFactory


    /// <summary>
    /// Row factory for search-style results. It reads the same columns as GetSpecBySpecIDFactory
    /// plus RCount and GradeID, and all of them must be present in the result even when NULL.
    /// GetSpecSearch and GetManySpecsByField use it.
    /// </summary>
    internal class GetSpecSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Spec>
    {
        public BraveNor.LIMS.DAL.BusinessEntities.Spec Construct(System.Data.IDataReader reader)
        {
            const string rCountField = "RCount";
            const string SpecIDField = "SpecID";
            const string VersionNoField = "VersionNo";
            const string SpecNameField = "SpecName";
            const string SpecDescriptionField = "SpecDescription";
            const string StatusIDField = "StatusID";
            const string ParentSpecIDField = "ParentSpecID";
            const string SourceField = "Source";
            const string ApprovedByField = "ApprovedBy";
            const string ApprovedOnField = "ApprovedOn";
            const string FlagsField = "Flags";
            const string CreatedByField = "CreatedBy";
            const string CreatedOnField = "CreatedOn";
            const string LastUpdatedByField = "LastUpdatedBy";
            const string LastUpdatedOnField = "LastUpdatedOn";
            const string LocationIDField = "LocationID";
            const string DivisionIDField = "DivisionID";
            const string GradeIDField = "GradeID";

            BLEntities.Spec spec = new BraveNor.LIMS.DAL.BusinessEntities.Spec();

            int ordinalPosition;

            // RCount is read first but, like every column here, by name, so its position in the
            // result does not matter; a NULL RCount leaves the property unassigned.
            ordinalPosition = reader.GetOrdinal(rCountField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.RCount = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(SpecIDField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.SpecID = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(VersionNoField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.VersionNo = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(SpecNameField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.SpecName = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(SpecDescriptionField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.SpecDescription = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(StatusIDField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.StatusID = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(ParentSpecIDField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.ParentSpecID = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(SourceField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.Source = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(ApprovedByField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.ApprovedBy = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(ApprovedOnField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.ApprovedOn = reader.GetDateTime(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(FlagsField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.Flags = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(CreatedByField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.CreatedBy = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(CreatedOnField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.CreatedOn = reader.GetDateTime(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(LastUpdatedByField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.LastUpdatedBy = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(LastUpdatedOnField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.LastUpdatedOn = reader.GetDateTime(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(LocationIDField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.LocationID = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal(DivisionIDField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.DivisionID = reader.GetInt16(ordinalPosition);
            }

            // Only this factory reads GradeID, so Specs loaded through GetSpecBySpecID or
            // GetSpecsByPreformedHeaderIDsSearch do not get it from the database.
            ordinalPosition = reader.GetOrdinal(GradeIDField);
            if (!reader.IsDBNull(ordinalPosition))
            {
                spec.GradeID = reader.GetInt32(ordinalPosition);
            }

            return spec;
        }
    }


    #endregion
    #region GetSpecSearchIdentity


    /// <summary>
    /// Bundles the twenty-two GetSpecSearch criteria into one object so they can travel through
    /// Find as a single identity to GetSpecSearchSelectionFactory. Each argument is copied straight
    /// to a property, nothing is validated, and every property stays settable afterwards.
    /// </summary>
    internal class GetSpecSearchIdentity
    {
        public GetSpecSearchIdentity(
            int? specID,
            string versionNo,
            string specName,
            string specDescription,
            int? statusID,
            int? parentSpecID,
            string source,
            string approvedBy,
            string approvedOn,
            string createdBy,
            string createdOn,
            int? flags,
            int? flagsOperator,
            int? currentPage,
            int? pageSize,
            string sortBy,
            int? locationID,
            short? divisionID,
            string multipleLocationIDs,
            string multipleSpecIDs,
            string multipleStatusIDs,
            int? specCategoryID)
        {
            this.SpecID = specID;
            this.VersionNo = versionNo;
            this.SpecName = specName;
            this.SpecDescription = specDescription;
            this.StatusID = statusID;
            this.ParentSpecID = parentSpecID;
            this.Source = source;
            this.ApprovedBy = approvedBy;
            this.ApprovedOn = approvedOn;
            this.CreatedBy = createdBy;
            this.CreatedOn = createdOn;
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
            this.LocationID = locationID;
            this.DivisionID = divisionID;
            this.MultipleLocationIDs = multipleLocationIDs;
            this.MultipleSpecIDs = multipleSpecIDs;
            this.MultipleStatusIDs = multipleStatusIDs;
            this.SpecCategoryID = specCategoryID;
        }

        public int? SpecID { get; set; }
        public string VersionNo { get; set; }
        public string SpecName { get; set; }
        public string SpecDescription { get; set; }
        public int? StatusID { get; set; }
        public int? ParentSpecID { get; set; }
        public string Source { get; set; }
        public string ApprovedBy { get; set; }
        /// <summary>
        /// ApprovedOn and CreatedOn are strings here, not DateTime as on Spec, and are sent as
        /// String parameters, so the procedure decides how their text is read.
        /// </summary>
        public string ApprovedOn { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
        public int? LocationID { get; set; }
        public short? DivisionID { get; set; }
        public int? Flags { get; set; }
        public int? FlagsOperator { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        /// <summary>
        /// Each Multiple property holds a whole list in one string. They are sent alongside the
        /// single LocationID, SpecID and StatusID values, not instead of them.
        /// </summary>
        public string MultipleLocationIDs { get; set; }
        public string MultipleSpecIDs { get; set; }
        public string MultipleStatusIDs { get; set; }
        public int? SpecCategoryID { get; set; }
    }


    #endregion

    #region GetSpecSearchSelectionFactory


    /// <summary>
    /// Builds the GetSpecSearch call from a GetSpecSearchIdentity.
    /// </summary>
    internal sealed class GetSpecSearchSelectionFactory : ISelectionFactory<GetSpecSearchIdentity>,
        IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetSpecSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetSpecSearch");

            // Every criterion is added on every call, null or not, so the procedure always
            // receives all twenty-two parameters and none is omitted.
            db.AddInParameter(command, "specID", DbType.Int32, domainObject.SpecID);
            db.AddInParameter(command, "versionNo", DbType.String, domainObject.VersionNo);
            db.AddInParameter(command, "specName", DbType.String, domainObject.SpecName);
            db.AddInParameter(command, "specDescription", DbType.String, domainObject.SpecDescription);
            db.AddInParameter(command, "statusID", DbType.Int32, domainObject.StatusID);
            db.AddInParameter(command, "parentSpecID", DbType.Int32, domainObject.ParentSpecID);
            db.AddInParameter(command, "source", DbType.String, domainObject.Source);
            db.AddInParameter(command, "approvedBy", DbType.String, domainObject.ApprovedBy);
            db.AddInParameter(command, "approvedOn", DbType.String, domainObject.ApprovedOn);
            db.AddInParameter(command, "createdBy", DbType.String, domainObject.CreatedBy);
            db.AddInParameter(command, "createdOn", DbType.String, domainObject.CreatedOn);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
            // Paging and sorting ride in the same command without checks. Page 3 of size 20 is
            // sent as the integers 3 and 20, and sortBy goes through as free text, so the
            // procedure decides which rows and order these mean.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(command, "multipleLocationIDs", DbType.String, domainObject.MultipleLocationIDs);
            db.AddInParameter(command, "multipleSpecIDs", DbType.String, domainObject.MultipleSpecIDs);
            db.AddInParameter(command, "multipleStatusIDs", DbType.String, domainObject.MultipleStatusIDs);
            db.AddInParameter(command, "specCategoryID", DbType.Int32, domainObject.SpecCategoryID);

            return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Seventeen of the twenty-two parameters are listed. A validation error naming createdBy,
        /// createdOn, flags, flagsOperator or specCategoryID reaches the default and becomes
        /// ArgumentException rather than RepositoryValidationException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "specID": return "SpecID";
                case "versionNo": return "VersionNo";
                case "specName": return "SpecName";
                case "specDescription": return "SpecDescription";
                case "statusID": return "StatusID";
                case "parentSpecID": return "ParentSpecID";
                case "source": return "Source";
                case "approvedBy": return "ApprovedBy";
                case "approvedOn": return "ApprovedOn";
                case "currentPage": return "CurrentPage";
                case "pageSize": return "PageSize";
                case "sortBy": return "SortBy";
                case "locationID": return "LocationID";
                case "divisionID": return "DivisionID";
                case "multipleLocationIDs": return "MultipleLocationIDs";
                case "multipleSpecIDs": return "MultipleSpecIDs";
                case "multipleStatusIDs": return "MultipleStatusIDs";
                default:
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }


    #endregion
    #region SpecDeleteFactory


    /// <summary>
    /// Builds the DeleteSpec call from a bare SpecID and maps that one name for error reporting.
    /// </summary>
    internal sealed class SpecDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, int SpecID)
        {
            const string SpecIDParameterName = "SpecID";

            System.Data.Common.DbCommand command = db.GetStoredProcCommand("DeleteSpec");

            // This parameter is SpecID with a capital S, unlike the insert command's specID, and
            // it matches what the mapper below accepts.
            db.AddInParameter(command, SpecIDParameterName, System.Data.DbType.Int32, SpecID);

            return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "SpecID")
            {
                return "SpecID";
            }

            throw new System.ArgumentException(
                string.Format(
                    System.Globalization.CultureInfo.CurrentCulture,
                    BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName),
                dbParameter);
        }
        #endregion
    }


    #endregion

    #region SpecInsertFactory


    /// <summary>
    /// Builds the InsertSpec call from a Spec. Through SetNewID it later copies the key that the
    /// database returns onto the same object.
    /// </summary>
    internal sealed class SpecInsertFactory : IDbToBusinessEntityNameMapper,
        IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.Spec>
    {
        /// <summary>
        /// The entity's own SpecID is never sent as input; the key comes back only through the
        /// output parameter that is added last.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.Spec spec)
        {
            const string SpecIDParameterName = "specID";
            const string VersionNoParameterName = "versionNo";
            const string SpecNameParameterName = "specName";
            const string SpecDescriptionParameterName = "specDescription";
            const string StatusIDParameterName = "statusID";
            const string ParentSpecIDParameterName = "parentSpecID";
            const string SourceParameterName = "source";
            const string ApprovedByParameterName = "approvedBy";
            const string ApprovedOnParameterName = "approvedOn";
            const string FlagsParameterName = "flags";
            const string CreatedByParameterName = "createdBy";
            const string CreatedOnParameterName = "createdOn";
            const string LastUpdatedByParameterName = "lastUpdatedBy";
            const string LastUpdatedOnParameterName = "lastUpdatedOn";
            const string LocationIDParameterName = "locationID";
            const string DivisionIDParameterName = "divisionID";

            DbCommand command = db.GetStoredProcCommand("InsertSpec");
            // Each property gets one of two calls: without a value when it is null, or with the
            // value otherwise. The parameter is declared either way, so the procedure always
            // receives all fifteen inputs.
            if (spec.VersionNo == null)
            {
                db.AddInParameter(command, VersionNoParameterName, DbType.String);
            }
            else
            {
                db.AddInParameter(command, VersionNoParameterName, DbType.String, spec.VersionNo);
            }
            if (spec.SpecName == null)
            {
                db.AddInParameter(command, SpecNameParameterName, DbType.String);
            }
            else
            {
                db.AddInParameter(command, SpecNameParameterName, DbType.String, spec.SpecName);
            }
            if (spec.SpecDescription == null)
            {
                db.AddInParameter(command, SpecDescriptionParameterName, DbType.String);
            }
            else
            {
                db.AddInParameter(command, SpecDescriptionParameterName, DbType.String, spec.SpecDescription);
            }
            if (spec.StatusID == null)
            {
                db.AddInParameter(command, StatusIDParameterName, DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, StatusIDParameterName, DbType.Int32, spec.StatusID);
            }
            if (spec.ParentSpecID == null)
            {
                db.AddInParameter(command, ParentSpecIDParameterName, DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, ParentSpecIDParameterName, DbType.Int32, spec.ParentSpecID);
            }
            if (spec.Source == null)
            {
                db.AddInParameter(command, SourceParameterName, DbType.String);
            }
            else
            {
                db.AddInParameter(command, SourceParameterName, DbType.String, spec.Source);
            }
            if (spec.ApprovedBy == null)
            {
                db.AddInParameter(command, ApprovedByParameterName, DbType.String);
            }
            else
            {
                db.AddInParameter(command, ApprovedByParameterName, DbType.String, spec.ApprovedBy);
            }
            // ApprovedOn, CreatedOn and LastUpdatedOn go in as DateTime exactly as the entity
            // holds them; nothing here stamps the current time.
            if (spec.ApprovedOn == null)
            {
                db.AddInParameter(command, ApprovedOnParameterName, DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, ApprovedOnParameterName, DbType.DateTime, spec.ApprovedOn);
            }
            if (spec.Flags == null)
            {
                db.AddInParameter(command, FlagsParameterName, DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, FlagsParameterName, DbType.Int32, spec.Flags);
            }
            if (spec.CreatedBy == null)
            {
                db.AddInParameter(command, CreatedByParameterName, DbType.String);
            }
            else
            {
                db.AddInParameter(command, CreatedByParameterName, DbType.String, spec.CreatedBy);
            }
            if (spec.CreatedOn == null)
            {
                db.AddInParameter(command, CreatedOnParameterName, DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, CreatedOnParameterName, DbType.DateTime, spec.CreatedOn);
            }
            if (spec.LastUpdatedBy == null)
            {
                db.AddInParameter(command, LastUpdatedByParameterName, DbType.String);
            }
            else
            {
                db.AddInParameter(command, LastUpdatedByParameterName, DbType.String, spec.LastUpdatedBy);
            }
            if (spec.LastUpdatedOn == null)
            {
                db.AddInParameter(command, LastUpdatedOnParameterName, DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, LastUpdatedOnParameterName, DbType.DateTime, spec.LastUpdatedOn);
            }
            if (spec.LocationID == null)
            {
                db.AddInParameter(command, LocationIDParameterName, DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, LocationIDParameterName, DbType.Int32, spec.LocationID);
            }
            if (spec.DivisionID == null)
            {
                db.AddInParameter(command, DivisionIDParameterName, DbType.Int16);
            }
            else
            {
                db.AddInParameter(command, DivisionIDParameterName, DbType.Int16, spec.DivisionID);
            }

            // The key comes back as a 32-bit output parameter; size 4 is the byte width of an
            // Int32.
            db.AddOutParameter(command, SpecIDParameterName, DbType.Int32, 4);

            return command;
        }

        /// <summary>
        /// Reads the output parameter and writes it into spec.SpecID, so the caller's object gains
        /// its key in place. This only makes sense once the command has run. The unboxing cast
        /// needs an Int32: if the procedure leaves the output NULL, the cast throws instead of
        /// giving zero.
        /// </summary>
        public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.Data.Common.DbCommand command,
            BraveNor.LIMS.DAL.BusinessEntities.Spec spec)
        {
            int id = (int)db.GetParameterValue(command, "SpecID");
            spec.SpecID = id;
        }


        /// <summary>
        /// Lists every parameter the insert command declares, including the output specID, so a
        /// validation error can name any of them.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "specID": return "SpecID";
                case "versionNo": return "VersionNo";
                case "specName": return "SpecName";
                case "specDescription": return "SpecDescription";
                case "statusID": return "StatusID";
                case "parentSpecID": return "ParentSpecID";
                case "source": return "Source";
                case "approvedBy": return "ApprovedBy";
                case "approvedOn": return "ApprovedOn";
                case "flags": return "Flags";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "locationID": return "LocationID";
                case "divisionID": return "DivisionID";
                default:
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }


        #endregion
    }

    /// <summary>
    /// Repository for Spec business entity.
    /// </summary>
    public sealed class SpecRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.Spec>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SpecRepository"/> class
        /// using the specified database name.
        /// </summary>
        /// <param name="databaseName">Name of the database.</param>
        public SpecRepository(string databaseName) : base(databaseName) { }

        /// <summary>
        /// Returns all rows and columns from the Spec table.
        /// </summary>
        /// <returns>List of all rows and columns from the Spec table.</returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Spec> GetAllFromSpec()
        {
            // The factory is created outside the try so the catch can pass it to
            // HandleSqlException as the name mapper; the same pattern repeats in every method
            // below.
            var selectionFactory = new GetAllFromSpecSelectionFactory();
            try
            {
                // An unfiltered read takes no criteria, so a NullableIdentity is passed as the
                // identity.
                var identity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromSpecFactory(), identity);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            // HandleSqlException always throws, so control never arrives here from the catch; the
            // return exists because the compiler cannot see that.
            return new List<BraveNor.LIMS.DAL.BusinessEntities.Spec>();
        }

        /// <summary>
        /// Returns a BLEntities.Spec instance based on important key(s).
        /// </summary>
        /// <param name="SpecIDField">Column SpecID value (type: System.Int32)</param>
        public BraveNor.LIMS.DAL.BusinessEntities.Spec GetSpecBySpecID(System.Int32 SpecIDField)
        {
            var selectionFactory = new GetSpecBySpecIDSelectionFactory();
            try
            {
                // FindOne receives the bare int as its identity, and
                // GetSpecBySpecIDSelectionFactory turns it into the single SpecID parameter.
                return FindOne(selectionFactory, new GetSpecBySpecIDFactory(), SpecIDField);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            // Like every fallback return here, this is only reachable in form, since the catch
            // above always ends in a throw.
            return new BraveNor.LIMS.DAL.BusinessEntities.Spec();
        }

        /// <summary>
        /// Returns a list of shared entities based on field name and array of ids as xml
        /// </summary>
        /// <param name="xmlFields">Xml format of records</param>
        /// <param name="searchField">SearchField where the xml records references to</param>
        /// <param name="extraParameter">Extra parameter if needed for unmapped field name
        /// <example>GetManySpecsByField(Xml, "SpecStatusID")</example></param>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Spec> GetManySpecsByField(
            string xmlFields,
            string searchField,
            string extraParameter = "")
        {
            // Using methodName GetManySpecsByField to make it unique
            var selectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
                // searchField names the column that the XML IDs refer to, and the literal method
                // name and extraParameter travel in the same identity. An omitted extraParameter
                // is sent as an empty string.
                var identity = new GetManyByIDSSearchIdentity(
                    xmlFields, searchField, "GetManySpecsByField", extraParameter);

                // Rows are mapped by GetSpecSearchFactory, so whatever procedure
                // GetManyByIDSSelectionFactory calls must return RCount and GradeID as well as the
                // base columns.
                return Find(
                    selectionFactory,
                    new GetSpecSearchFactory(),
                    identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Spec>();
        }

        /// <summary>
        /// Returns a list of BLEntities.Spec instances based on search statement.
        /// </summary>
        /// <param name="specID">SpecID search parameter(Type: int)</param>
        /// <param name="versionNo">VersionNo search parameter(Type: string)</param>
        /// <param name="specName">SpecName search parameter(Type: string)</param>
        /// <param name="specDescription">SpecDescription search parameter(Type: string)</param>
        /// <param name="statusID">StatusID search parameter(Type: int)</param>
        /// <param name="parentSpecID">ParentSpecID search parameter(Type: int)</param>
        /// <param name="source">Source search parameter(Type: string)</param>
        /// <param name="approvedBy">ApprovedBy search parameter(Type: string)</param>
        /// <param name="approvedOn">ApprovedOn search parameter(Type: string)</param>
        /// <param name="createdBy">CreatedBy search parameter(Type: string)</param>
        /// <param name="createdOn">CreatedOn search parameter(Type: string)</param>
        /// <param name="flags">Flags search parameter(Type: int)</param>
        /// <param name="flagsOperator">Search parameter</param>
        /// <param name="currentPage">Search parameter</param>
        /// <param name="pageSize">Search parameter</param>
        /// <param name="sortBy">Search parameter</param>
        /// <param name="locationID">LocationID search parameter(Type: int)</param>
        /// <param name="divisionID">DivisionID search parameter(Type: short)</param>
        /// <param name="multipleLocationIDs">Search parameter</param>
        /// <param name="multipleSpecIDs">Search parameter</param>
        /// <param name="multipleStatusIDs">Search parameter</param>
        /// <param name="specCategoryID">Search parameter</param>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Spec> GetSpecSearch(
            int? specID,
            string versionNo,
            string specName,
            string specDescription,
            int? statusID,
            int? parentSpecID,
            string source,
            string approvedBy,
            string approvedOn,
            string createdBy,
            string createdOn,
            int? flags,
            int? flagsOperator,
            int? currentPage,
            int? pageSize,
            string sortBy,
            int? locationID,
            short? divisionID,
            string multipleLocationIDs,
            string multipleSpecIDs,
            string multipleStatusIDs,
            int? specCategoryID
            )
        {
            var selectionFactory = new GetSpecSearchSelectionFactory();
            try
            {
                // All twenty-two arguments are passed by position. Many share the type int? or
                // string, so swapping two of them still compiles and silently searches on the
                // wrong field; this order must match the constructor.
                var identity = new GetSpecSearchIdentity(
                    specID,
                    versionNo,
                    specName,
                    specDescription,
                    statusID,
                    parentSpecID,
                    source,
                    approvedBy,
                    approvedOn,
                    createdBy,
                    createdOn,
                    flags,
                    flagsOperator,
                    currentPage,
                    pageSize,
                    sortBy,
                    locationID,
                    divisionID,
                    multipleLocationIDs,
                    multipleSpecIDs,
                    multipleStatusIDs,
                    specCategoryID
                    );
                // GetSpecSearchFactory maps each row, so the search procedure must return RCount
                // and GradeID as well as the base columns.
                return Find(
                    selectionFactory,
                    new GetSpecSearchFactory(),
                    identity);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Spec>();
        }

        /// <summary>
        /// Adds a new row to the Spec table.
        /// </summary>
        /// <param name="spec">BLEntities.Spec instance to add to database.</param>
        public void Add(BraveNor.LIMS.DAL.BusinessEntities.Spec spec)
        {
            // The two-argument call below resolves to the inherited Add overload that takes a
            // factory, not to this method. Only a SqlException is translated; other exceptions
            // pass through unchanged.
            var insertFactory = new SpecInsertFactory();
            try
            {
                Add(insertFactory, spec);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, insertFactory);
            }
        }

        /// <summary>
        /// Deletes one row in database.
        /// </summary>
        public void Remove(System.Int32 SpecID)
        {
            // Typed as the delete interface; the two-argument call below resolves to the inherited
            // Remove overload.
            IDeleteFactory<System.Int32> deleteFactory = new SpecDeleteFactory();
            try
            {
                Remove(deleteFactory, SpecID);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, deleteFactory);
            }
        }

        /// <summary>
        /// Passes one XML string to Find as the identity. SpecUpdateXMLFactory builds the command,
        /// and UpdateManySpecsFactory maps each returned row into a Spec.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Spec> UpdateSpecsXML(string specsXML)
        {
            var selectionFactory = new SpecUpdateXMLFactory();
            try
            {
                return Find(selectionFactory, new UpdateManySpecsFactory(), specsXML);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Spec>();
        }

        /// <summary>
        /// Updates a row in Spec table using supplied BLEntities.Spec instance.
        /// </summary>
        /// <param name="spec">BLEntities.Spec instance to save.</param>
        public void Save(BraveNor.LIMS.DAL.BusinessEntities.Spec spec)
        {
            // The two-argument call below resolves to the inherited Save overload with
            // SpecUpdateFactory; only a SqlException is caught and translated.
            var updateFactory = new SpecUpdateFactory();
            try
            {
                Save(updateFactory, spec);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, updateFactory);
            }
        }

        /// <summary>
        /// dbTransaction defaults to null. When a transaction is supplied, it is handed to Find
        /// along with the query.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Spec> GetSpecsByPreformedHeaderIDsSearch(string preformedHeaderIds, bool? active, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetSpecsByPreformedHeaderIDsSearchSelectionFactory();
            try
            {
                // Tuple.Create packs the two arguments into the identity that the selection
                // factory reads as Item1 and Item2. Rows are mapped with GetSpecBySpecIDFactory,
                // so this result needs only the base columns, not RCount or GradeID.
                return Find(selectionFactory,
                    new GetSpecBySpecIDFactory(),
                    Tuple.Create(preformedHeaderIds, active), dbTransaction);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Spec>();
        }

        /// <summary>
        /// Translates a SqlException into a repository exception and never returns normally,
        /// because every path ends in a throw.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are examined further; any other error number goes straight
            // to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The error state tells the user-raised cases apart; a state that matches neither
                // case leaves the switch and also becomes RepositoryFailureException.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is read as parameter:text. For example,
                        // 'specName:Name is required' splits into 'specName', which the mapper
                        // turns into SpecName, and 'Name is required'. Only the text between the
                        // first and second colon is kept, and with no colon, indexing split[1]
                        // throws IndexOutOfRangeException.
                        string[] split = ex.Errors[0].Message.Split(':');
                        // The mapper belongs to whichever factory issued the command, so name
                        // mapping differs per operation, and an unlisted name throws
                        // ArgumentException from here instead.
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(split[0]),
                            split[1],
                            ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // A concurrency violation keeps the full SqlException message and keeps
                        // the SqlException itself as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for errors that are not user-raised and for unrecognised states; the
            // original SqlException is passed along inside the new exception.
            throw new RepositoryFailureException(ex);
        }
    }
}
