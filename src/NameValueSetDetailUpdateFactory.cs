/*
 * Builds the stored-procedure command that rewrites an existing NameValueSetDetail row, identified
 * by its key. ConstructUpdateCommand mirrors the insert command parameter for parameter, except
 * that the key is an input naming the row to change and nothing is read back afterwards.
 * MapDbParameterToBusinessEntityProperty lets the repository turn a parameter name from a database
 * validation error into a property name, and unlike the insert mapper it also covers the key.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Globalization;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Create a sql connection and command to update a record of NameValueSetDetail into database.
    /// </summary>
    internal class NameValueSetDetailUpdateFactory : IUpdateFactory<NameValueSetDetail>
    {
        /// <summary>
        /// Create a NameValueSetDetailUpdateFactory object.
        /// </summary>
        public NameValueSetDetailUpdateFactory()
        {
        }

        /// <summary>
        /// Create a SqlCommand for updating an instance of NameValueSetDetail into database.
        /// </summary>
        /// <param name="db">The Database instance associated with the command.</param>
        /// <param name="nameValueSetDetail">An instance of the NameValueSetDetail.</param>
        /// <returns>SqlCommand for updating an instance of NameValueSetDetail.</returns>
        public DbCommand ConstructUpdateCommand(Database db, NameValueSetDetail nameValueSetDetail)
        {
            // Every column parameter is sent on each call. Nothing here tracks which properties
            // changed, so the procedure receives the entity's full current state.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateNameValueSetDetail");

            // A null property is added without a value and a non-null one with its value. The same
            // set of parameter names therefore reaches the procedure whether or not a field is
            // filled.
            if (nameValueSetDetail.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, nameValueSetDetail.CreatedBy);
            }

            if (nameValueSetDetail.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, nameValueSetDetail.CreatedOn);
            }

            if (nameValueSetDetail.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, nameValueSetDetail.LastUpdatedBy);
            }

            if (nameValueSetDetail.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, nameValueSetDetail.LastUpdatedOn);
            }

            // Here the key is an input, unlike the output parameter in the insert command. It
            // carries the entity's current ID to select the row and is sent without a null check.
            db.AddInParameter(dbCommand, "nameValueSetDetailID", DbType.Int32, nameValueSetDetail.NameValueSetDetailID);

            if (nameValueSetDetail.NameValueSetDetailName == null)
            {
                db.AddInParameter(dbCommand, "nameValueSetDetailName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "nameValueSetDetailName", DbType.String, nameValueSetDetail.NameValueSetDetailName);
            }

            // NameValueSetID has no null branch, so its current value is always sent.
            db.AddInParameter(dbCommand, "nameValueSetID", DbType.Int32, nameValueSetDetail.NameValueSetID);

            // Sequance follows the nullable pattern with DbType.Int32.
            if (nameValueSetDetail.Sequance == null)
            {
                db.AddInParameter(dbCommand, "sequance", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "sequance", DbType.Int32, nameValueSetDetail.Sequance);
            }

            // The four value strings repeat the null check. An empty string counts as a value and
            // is sent as one.
            if (nameValueSetDetail.Value1 == null)
            {
                db.AddInParameter(dbCommand, "value1", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "value1", DbType.String, nameValueSetDetail.Value1);
            }

            if (nameValueSetDetail.Value2 == null)
            {
                db.AddInParameter(dbCommand, "value2", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "value2", DbType.String, nameValueSetDetail.Value2);
            }

            if (nameValueSetDetail.Value3 == null)
            {
                db.AddInParameter(dbCommand, "value3", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "value3", DbType.String, nameValueSetDetail.Value3);
            }

            if (nameValueSetDetail.Value4 == null)
            {
                db.AddInParameter(dbCommand, "value4", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "value4", DbType.String, nameValueSetDetail.Value4);
            }

            return dbCommand;
        }

        /// <summary>
        /// Maps databse parameter names to BusinessEntity proeprty names
        /// </summary>
        /// <param name="dbParameter">A dbParameter.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The repository passes in the text before the first ':' of a database validation
            // message. For example, "nameValueSetDetailID:..." maps to "NameValueSetDetailID", and
            // "sequance:..." maps to "Sequance".
            switch (dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "nameValueSetDetailID":
                    return "NameValueSetDetailID";
                case "nameValueSetDetailName":
                    return "NameValueSetDetailName";
                case "nameValueSetID":
                    return "NameValueSetID";
                case "sequance":
                    return "Sequance";
                case "value1":
                    return "Value1";
                case "value2":
                    return "Value2";
                case "value3":
                    return "Value3";
                case "value4":
                    return "Value4";
                // A name with no case here raises an ArgumentException carrying that name. The
                // repository's own validation exception is then not built.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
