/*
 * Builds the UpdateListType stored procedure command from a ListType entity and translates
 * stored-procedure parameter names back to ListType property names. ConstructUpdateCommand adds
 * one parameter per stored field. A null reference, or a nullable without a value, goes in through
 * the overload that takes no value, while listTypeID and locationID always receive the entity's
 * value. MapDbParameterToBusinessEntityProperty serves error handling such as LoadPortRepository's
 * HandleSqlException, which maps the text before the first ':' of a validation error to a property
 * name.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// The Update Factory for the ListType object.
    /// </summary>
    internal class ListTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ListType>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ListTypeUpdateFactory"/> class.
        /// </summary>
        public ListTypeUpdateFactory()
        {
        }

        #region IUpdateFactory<ListType> Members

        /// <summary>
        /// Constructs a sql command to update a ListType.
        /// </summary>
        /// <param name="db">The database to update to.</param>
        /// <param name="listType">The ListType business entity.</param>
        /// <returns>The sql command to update the ListType.</returns>
        public DbCommand ConstructUpdateCommand(Database db, ListType listType)
        {
            // Parameter names are lower camel case. They must match the procedure's parameters and
            // also the case labels in the mapper below, since validation messages report these
            // same names.
            var dbCommand = db.GetStoredProcCommand("UpdateListType");

            if (listType.CreatedBy == null)
            {
                // A null CreatedBy uses the three-argument AddInParameter, which declares the
                // parameter and its DbType but supplies no value.
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, listType.CreatedBy);
            }

            // The nullable fields follow the same two-way pattern: a present value is passed as
            // is, and a missing one goes through the no-value overload. The flags, lastUpdatedBy,
            // lastUpdatedOn, listTypeName, divisionID and dataType parameters repeat it.
            if (listType.CreatedOn.HasValue == false)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, listType.CreatedOn);
            }

            if (listType.Flags.HasValue == false)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, listType.Flags);
            }

            if (listType.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, listType.LastUpdatedBy);
            }

            if (listType.LastUpdatedOn.HasValue == false)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, listType.LastUpdatedOn);
            }

            // ListTypeID identifies the row to update and, like locationID, is passed without a
            // null check.
            db.AddInParameter(dbCommand, "listTypeID", DbType.Int32, listType.ListTypeID);

            if (listType.ListTypeName == null)
            {
                db.AddInParameter(dbCommand, "listTypeName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "listTypeName", DbType.String, listType.ListTypeName);
            }

            if (listType.DivisionID.HasValue == false)
            {
                // divisionID is declared as DbType.Int16, the same 16-bit type that
                // LocationCapability's DivisionID is read with.
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16, listType.DivisionID);
            }

            if (listType.DataType.HasValue == false)
            {
                db.AddInParameter(dbCommand, "dataType", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "dataType", DbType.Int32, listType.DataType);
            }

            db.AddInParameter(dbCommand, "locationID", DbType.Int32, listType.LocationID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMappper Members

        /// <summary>
        /// Maps the sql parameter name to the corresponding property on the business entity.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The property on the business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names map to PascalCase properties; for example, a validation message
            // "listTypeName:..." maps to "ListTypeName". The match is ordinal and case-sensitive,
            // so "ListTypeName" itself falls through to the default branch.
            switch (dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "listTypeID":
                    return "ListTypeID";
                case "listTypeName":
                    return "ListTypeName";
                case "locationID":
                    return "LocationID";
                case "divisionID":
                    return "DivisionID";
                case "dataType":
                    return "DataType";
                default:
                    // An unknown name throws ArgumentException. Its message is the
                    // GenericResources.InvalidParameterName text and its ParamName is dbParameter,
                    // so the caller gets no RepositoryValidationException for that error.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
