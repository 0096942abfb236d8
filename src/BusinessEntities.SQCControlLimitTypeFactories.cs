/*
 * Builds the stored procedure commands and row mappers used to read, search, bulk process, insert
 * and delete SQCControlLimitType records. Each selection, delete or insert factory asks the
 * Enterprise Library Database it is given for a command on one named procedure and adds typed
 * parameters. Each IDomainObjectFactory reads the columns of the current reader row into a new
 * SQCControlLimitType. Selection factories are paired by name with a row factory: one builds the
 * query and the other maps the rows it returns. Each command factory also maps database parameter
 * names back to entity property names. None of the classes declares a field, so instances keep no
 * state between calls.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Get Factories

    #region GetAllFromSQCControlLimitTypeFactory

    /// <summary>
    /// Maps one row of the full-table result into a new SQCControlLimitType. All seven columns must
    /// be present in the result set, because GetOrdinal throws IndexOutOfRangeException for an
    /// unknown name, but any of them may hold NULL.
    /// </summary>
    internal class GetAllFromSQCControlLimitTypeFactory : IDomainObjectFactory<SQCControlLimitType>
    {
        /// <summary>
        /// Reads only the current row and does not advance the reader. A NULL column skips its
        /// assignment, so that property keeps whatever a freshly constructed SQCControlLimitType
        /// holds. A row of all NULLs therefore yields an entity with only default values.
        /// </summary>
        public SQCControlLimitType Construct(IDataReader reader)
        {
            SQCControlLimitType newSQCControlLimitType = new SQCControlLimitType();

            // Ordinals are looked up by column name on every call rather than cached, so the order
            // of columns in the procedure's result does not matter.
            int cSQCControlLimitTypeId = reader.GetOrdinal("SQCControlLimitTypeID");
            if (!reader.IsDBNull(cSQCControlLimitTypeId))
            {
                newSQCControlLimitType.SQCControlLimitTypeID = reader.GetInt32(cSQCControlLimitTypeId);
            }

            // GetString is used for Name, CreatedBy and LastUpdatedBy, so those columns must come
            // back as character data.
            int cName = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(cName))
            {
                newSQCControlLimitType.Name = reader.GetString(cName);
            }

            int cFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(cFlags))
            {
                newSQCControlLimitType.Flags = reader.GetInt32(cFlags);
            }

            int cCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(cCreatedOn))
            {
                // CreatedOn and LastUpdatedOn are read with GetDateTime, so these columns must
                // come back as date and time values.
                newSQCControlLimitType.CreatedOn = reader.GetDateTime(cCreatedOn);
            }

            int cCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(cCreatedBy))
            {
                newSQCControlLimitType.CreatedBy = reader.GetString(cCreatedBy);
            }

            int cLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(cLastUpdatedOn))
            {
                newSQCControlLimitType.LastUpdatedOn = reader.GetDateTime(cLastUpdatedOn);
            }

            int cLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(cLastUpdatedBy))
            {
                newSQCControlLimitType.LastUpdatedBy = reader.GetString(cLastUpdatedBy);
            }

            // A new entity is created on each call, so no two rows ever share an instance.
            return newSQCControlLimitType;
        }
    }

    #endregion GetAllFromSQCControlLimitTypeFactory

    #region GetAllFromSQCControlLimitTypeSelectionFactory

    /// <summary>
    /// Builds the parameterless command for the procedure that returns all control limit types. The
    /// NullableIdentity argument is accepted to fit ISelectionFactory and is never read.
    /// </summary>
    internal sealed class GetAllFromSQCControlLimitTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromSQCControlLimitTypeSelectionFactory()
        {
        }

        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSQCControlLimitType");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters, so no name can be mapped. Every input, including
            // null, ends in an ArgumentException that carries the resource message and the given
            // name as ParamName.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }

    #endregion GetAllFromSQCControlLimitTypeSelectionFactory

    #region GetSQCControlLimitTypeBySQCControlLimitTypeIDFactory

    /// <summary>
    /// Maps the row returned by the lookup by ID. Its column set and NULL handling match
    /// GetAllFromSQCControlLimitTypeFactory, so a change to either procedure's result columns has
    /// to be made in the matching factory.
    /// </summary>
    internal sealed class GetSQCControlLimitTypeBySQCControlLimitTypeIDFactory : IDomainObjectFactory<SQCControlLimitType>
    {
        public SQCControlLimitType Construct(IDataReader reader)
        {
            SQCControlLimitType newSQCControlLimitType = new SQCControlLimitType();

            int cSQCControlLimitTypeId = reader.GetOrdinal("SQCControlLimitTypeID");
            if (!reader.IsDBNull(cSQCControlLimitTypeId))
            {
                newSQCControlLimitType.SQCControlLimitTypeID = reader.GetInt32(cSQCControlLimitTypeId);
            }

            int cName = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(cName))
            {
                newSQCControlLimitType.Name = reader.GetString(cName);
            }

            int cFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(cFlags))
            {
                newSQCControlLimitType.Flags = reader.GetInt32(cFlags);
            }

            int cCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(cCreatedOn))
            {
                newSQCControlLimitType.CreatedOn = reader.GetDateTime(cCreatedOn);
            }

            int cCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(cCreatedBy))
            {
                newSQCControlLimitType.CreatedBy = reader.GetString(cCreatedBy);
            }

            int cLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(cLastUpdatedOn))
            {
                newSQCControlLimitType.LastUpdatedOn = reader.GetDateTime(cLastUpdatedOn);
            }

            int cLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(cLastUpdatedBy))
            {
                newSQCControlLimitType.LastUpdatedBy = reader.GetString(cLastUpdatedBy);
            }

            return newSQCControlLimitType;
        }
    }

    #endregion GetSQCControlLimitTypeBySQCControlLimitTypeIDFactory

    #region GetSQCControlLimitTypeBySQCControlLimitTypeIDSelectionFactory

    /// <summary>
    /// Builds the lookup-by-ID command. Here the procedure parameter is spelled
    /// SQCControlLimitTypeID in Pascal case, unlike the camel-case names in the search and insert
    /// factories, and the mapper below accepts only that exact spelling.
    /// </summary>
    internal sealed class GetSQCControlLimitTypeBySQCControlLimitTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public GetSQCControlLimitTypeBySQCControlLimitTypeIDSelectionFactory()
        {
        }

        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, int SQCControlLimitTypeID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetSQCControlLimitTypeBySQCControlLimitTypeID");

            // The argument is a plain int, so a lookup always sends a concrete key such as 7 and
            // never a null value.
            db.AddInParameter(selectCommand, "SQCControlLimitTypeID", DbType.Int32, SQCControlLimitTypeID);

            return selectCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // A switch on a string compares case-sensitively, so "sqccontrollimittypeid" falls
            // through to the default branch and throws.
            switch (dbParameter)
            {
                case "SQCControlLimitTypeID":
                    return "SQCControlLimitTypeID";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    #endregion GetSQCControlLimitTypeBySQCControlLimitTypeIDSelectionFactory

    #region GetSQCControlLimitTypeSearchFactory

    /// <summary>
    /// Maps rows from the paged search. Besides the seven entity columns it reads RCount, which no
    /// other factory in this file reads, so the search procedure must return an RCount column on
    /// every row.
    /// </summary>
    internal class GetSQCControlLimitTypeSearchFactory : IDomainObjectFactory<SQCControlLimitType>
    {
        public SQCControlLimitType Construct(IDataReader reader)
        {
            SQCControlLimitType newSQCControlLimitType = new SQCControlLimitType();

            // RCount is looked up by name like the other columns, so its position in the result
            // set does not matter.
            int rcount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rcount))
            {
                newSQCControlLimitType.RCount = reader.GetInt32(rcount);
            }

            int cSQCControlLimitTypeId = reader.GetOrdinal("SQCControlLimitTypeID");
            if (!reader.IsDBNull(cSQCControlLimitTypeId))
            {
                newSQCControlLimitType.SQCControlLimitTypeID = reader.GetInt32(cSQCControlLimitTypeId);
            }

            int cName = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(cName))
            {
                newSQCControlLimitType.Name = reader.GetString(cName);
            }

            int cFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(cFlags))
            {
                newSQCControlLimitType.Flags = reader.GetInt32(cFlags);
            }

            int cCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(cCreatedOn))
            {
                newSQCControlLimitType.CreatedOn = reader.GetDateTime(cCreatedOn);
            }

            int cCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(cCreatedBy))
            {
                newSQCControlLimitType.CreatedBy = reader.GetString(cCreatedBy);
            }

            int cLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(cLastUpdatedOn))
            {
                newSQCControlLimitType.LastUpdatedOn = reader.GetDateTime(cLastUpdatedOn);
            }

            int cLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(cLastUpdatedBy))
            {
                newSQCControlLimitType.LastUpdatedBy = reader.GetString(cLastUpdatedBy);
            }

            return newSQCControlLimitType;
        }
    }

    #endregion GetSQCControlLimitTypeSearchFactory

    #region GetSQCControlLimitTypeSearchIdentity

    /// <summary>
    /// Bundles the six search inputs into one object so they can travel as the single identity
    /// argument that ISelectionFactory&lt;T&gt; accepts. Every filter and paging value may be null,
    /// and a null is handed to AddInParameter as is, leaving the procedure to decide what it means.
    /// </summary>
    internal class GetSQCControlLimitTypeSearchIdentity
    {
        public GetSQCControlLimitTypeSearchIdentity(int? sQCControlLimitTypeID, string name, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            this.SQCControlLimitTypeID = sQCControlLimitTypeID;
            this.Name = name;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public int? SQCControlLimitTypeID { get; set; }

        public string Name { get; set; }

        public int? Flags { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }

    #endregion GetSQCControlLimitTypeSearchIdentity

    #region GetSQCControlLimitTypeSearchSelectionFactory

    /// <summary>
    /// Builds the search command from a GetSQCControlLimitTypeSearchIdentity. All six parameters
    /// are added on every call, whether or not they are null, so the procedure always receives the
    /// full parameter list.
    /// </summary>
    internal sealed class GetSQCControlLimitTypeSearchSelectionFactory : ISelectionFactory<GetSQCControlLimitTypeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetSQCControlLimitTypeSearchSelectionFactory()
        {
        }

        /// <summary>
        /// domainObject must not be null: its properties are read directly, and a null argument
        /// throws NullReferenceException at the first AddInParameter, before any parameter has been
        /// added.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetSQCControlLimitTypeSearchIdentity domainObject)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetSQCControlLimitTypeSearch");

            // Each value is boxed into the parameter as it stands. For example, a null Name is
            // given as a null reference, not as an empty string.
            db.AddInParameter(selectCommand, "sQCControlLimitTypeID", DbType.Int32, domainObject.SQCControlLimitTypeID);
            db.AddInParameter(selectCommand, "name", DbType.String, domainObject.Name);
            db.AddInParameter(selectCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(selectCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(selectCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(selectCommand, "sortBy", DbType.String, domainObject.SortBy);

            return selectCommand;
        }

        /// <summary>
        /// Maps the camel-case procedure parameter names back to the identity's property names. For
        /// example, "pageSize" returns "PageSize", while "PageSize" itself has no case and throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sQCControlLimitTypeID":
                    return "SQCControlLimitTypeID";
                case "name":
                    return "Name";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    #endregion GetSQCControlLimitTypeSearchSelectionFactory

    #region ProcessManySQCControlLimitTypeXMLFactory

    /// <summary>
    /// Maps rows returned by the bulk XML procedure. It reads the same seven columns as the other
    /// row factories plus ActionRequired, so every row of that procedure's result must include an
    /// ActionRequired column.
    /// </summary>
    internal class ProcessManySQCControlLimitTypeXMLFactory : IDomainObjectFactory<SQCControlLimitType>
    {
        public SQCControlLimitType Construct(IDataReader reader)
        {
            SQCControlLimitType newSQCControlLimitType = new SQCControlLimitType();

            int cSQCControlLimitTypeId = reader.GetOrdinal("SQCControlLimitTypeID");
            if (!reader.IsDBNull(cSQCControlLimitTypeId))
            {
                newSQCControlLimitType.SQCControlLimitTypeID = reader.GetInt32(cSQCControlLimitTypeId);
            }

            int cName = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(cName))
            {
                newSQCControlLimitType.Name = reader.GetString(cName);
            }

            int cFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(cFlags))
            {
                newSQCControlLimitType.Flags = reader.GetInt32(cFlags);
            }

            int cCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(cCreatedOn))
            {
                newSQCControlLimitType.CreatedOn = reader.GetDateTime(cCreatedOn);
            }

            int cCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(cCreatedBy))
            {
                newSQCControlLimitType.CreatedBy = reader.GetString(cCreatedBy);
            }

            int cLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(cLastUpdatedOn))
            {
                newSQCControlLimitType.LastUpdatedOn = reader.GetDateTime(cLastUpdatedOn);
            }

            int cLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(cLastUpdatedBy))
            {
                newSQCControlLimitType.LastUpdatedBy = reader.GetString(cLastUpdatedBy);
            }

            // ActionRequired is stored as the string the procedure returns; this code does not
            // interpret it.
            int cActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(cActionRequired))
            {
                newSQCControlLimitType.ActionRequired = reader.GetString(cActionRequired);
            }

            return newSQCControlLimitType;
        }
    }

    #endregion ProcessManySQCControlLimitTypeXMLFactory

    #region ProcessManySQCControlLimitTypeXMLSelectionFactory

    /// <summary>
    /// Builds the bulk command, which passes an XML document as a string to
    /// ProcessManySQCControlLimitTypeXML in a single parameter named XML.
    /// </summary>
    internal sealed class ProcessManySQCControlLimitTypeXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public ProcessManySQCControlLimitTypeXMLSelectionFactory()
        {
        }

        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, String itemXML)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("ProcessManySQCControlLimitTypeXML");

            // The string is added with DbType.String as given. This factory neither parses it nor
            // checks that it is well-formed, and a null itemXML is added as a null value.
            db.AddInParameter(selectCommand, "XML", DbType.String, itemXML);

            return selectCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
            {
                return "XML";
            }

            // Only the exact name XML maps, and it maps to itself. Any other name throws an
            // ArgumentException whose message is that name alone, with no resource text and no
            // ParamName.
            throw new ArgumentException(dbParameter);
        }
    }

    #endregion ProcessManySQCControlLimitTypeXMLSelectionFactory

    #endregion Get Factories

    #region Delete Factories

    #region SQCControlLimitTypeDeleteFactory

    /// <summary>
    /// Builds the delete command for one control limit type by its int key. Like the ID lookup, it
    /// uses the Pascal-case parameter name SQCControlLimitTypeID, and its mapper accepts only that
    /// name.
    /// </summary>
    internal sealed class SQCControlLimitTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public SQCControlLimitTypeDeleteFactory()
        {
        }

        public System.Data.Common.DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, int SQCControlLimitTypeID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("DeleteSQCControlLimitType");

            db.AddInParameter(selectCommand, "SQCControlLimitTypeID", DbType.Int32, SQCControlLimitTypeID);

            return selectCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "SQCControlLimitTypeID":
                    return "SQCControlLimitTypeID";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    #endregion SQCControlLimitTypeDeleteFactory

    #endregion Delete Factories

    #region Insert Factories

    #region SQCControlLimitTypeInsertFactory

    /// <summary>
    /// Builds the insert command, and through SetNewID copies the generated key back onto the
    /// entity. The command must be executed between these two calls so that the output parameter
    /// holds a value when SetNewID reads it.
    /// </summary>
    internal sealed class SQCControlLimitTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SQCControlLimitType>
    {
        public SQCControlLimitTypeInsertFactory()
        {
        }

        /// <summary>
        /// The key is never sent as an input; it returns only through the output parameter added at
        /// the end, so any ID already set on the entity is ignored.
        /// </summary>
        public System.Data.Common.DbCommand ConstructInsertCommand(Database db, SQCControlLimitType sQCControlLimitType)
        {
            DbCommand insertCommand = db.GetStoredProcCommand("InsertSQCControlLimitType");

            // For a null property, the overload that takes no value is used, so the parameter is
            // still declared for the procedure but carries no value from the entity.
            if (sQCControlLimitType.Name == null)
            {
                db.AddInParameter(insertCommand, "name", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "name", DbType.String, sQCControlLimitType.Name);
            }

            // Flags, CreatedOn and LastUpdatedOn are compared to null, so they are nullable value
            // types; a value that is present is boxed and sent as is.
            if (sQCControlLimitType.Flags == null)
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32, sQCControlLimitType.Flags);
            }

            if (sQCControlLimitType.CreatedOn == null)
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, sQCControlLimitType.CreatedOn);
            }

            if (sQCControlLimitType.CreatedBy == null)
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String, sQCControlLimitType.CreatedBy);
            }

            if (sQCControlLimitType.LastUpdatedOn == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, sQCControlLimitType.LastUpdatedOn);
            }

            if (sQCControlLimitType.LastUpdatedBy == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, sQCControlLimitType.LastUpdatedBy);
            }

            // Size 4 is the byte width of an Int32. The output parameter is added last, after all
            // six inputs.
            db.AddOutParameter(insertCommand, "sQCControlLimitTypeID", DbType.Int32,4);

            return insertCommand;
        }

        /// <summary>
        /// Stores the output parameter's value as the entity's key. The direct (int) cast unboxes
        /// it, so a null value throws NullReferenceException and a DBNull value throws
        /// InvalidCastException, and in either case the ID is left unchanged.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SQCControlLimitType sQCControlLimitType)
        {
            int newId = (int)db.GetParameterValue(command, "SQCControlLimitTypeID");
            sQCControlLimitType.SQCControlLimitTypeID = newId;
        }

        /// <summary>
        /// Covers the output key name and the six camel-case input names. For example, a validation
        /// error that names "createdBy" maps to CreatedBy.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sQCControlLimitTypeID":
                    return "SQCControlLimitTypeID";
                case "name":
                    return "Name";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    #endregion SQCControlLimitTypeInsertFactory

    #endregion Insert Factories
}
