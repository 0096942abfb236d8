/*
 * Builds the stored-procedure command that inserts one NameValueSetDetail row, and reads back the
 * key the database assigns. ConstructInsertCommand adds one named parameter per entity property
 * and registers the key as an output parameter. After the command has run, SetNewID copies that
 * output value onto the same entity, so it must be given the same command object that was
 * executed. MapDbParameterToBusinessEntityProperty turns a parameter name reported in a database
 * validation error into the matching property name for the repository's exception.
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
    /// Create a sql connection and command
    /// to insert an instance of NameValueSetDetail into database.
    /// </summary>
    internal sealed class NameValueSetDetailInsertFactory : IInsertFactory<NameValueSetDetail>
    {
        /// <summary>
        /// Create a NameValueSetDetailInsertFactory object.
        /// </summary>
        public NameValueSetDetailInsertFactory()
        {
        }

        /// <summary>
        /// Create a SqlCommand object for inserting an instance of NameValueSetDetail into database.
        /// </summary>
        /// <param name="db">The Database instance associated with the command.</param>
        /// <param name="nameValueSetDetail">A domain object instance of NameValueSetDetail.</param>
        /// <returns>DbCommand for inserting a domain object of NameValueSetDetail.</returns>
        public DbCommand ConstructInsertCommand(Database db, NameValueSetDetail nameValueSetDetail)
        {
            // Every parameter below is added by name to this stored-procedure command, so the
            // names are what tie each property to the procedure's inputs.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertNameValueSetDetail");

            // Each nullable property follows the same pattern. When the value is null, the
            // parameter is added without a value; otherwise it is added with the property's value.
            // Either way the parameter name is always present on the command.
            if (nameValueSetDetail.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, nameValueSetDetail.CreatedBy);
            }

            // The DateTime audit fields use the same null check as the string fields, with
            // DbType.DateTime as the declared type.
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

            // The key is registered as an output rather than an input. Its value is filled by the
            // executed procedure and is read back in SetNewID.
            db.AddOutParameter(dbCommand, "nameValueSetDetailID", DbType.Int32, nameValueSetDetail.NameValueSetDetailID);

            if (nameValueSetDetail.NameValueSetDetailName == null)
            {
                db.AddInParameter(dbCommand, "nameValueSetDetailName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "nameValueSetDetailName", DbType.String, nameValueSetDetail.NameValueSetDetailName);
            }

            // NameValueSetID has no null branch, so the entity's value is always sent as it
            // stands.
            db.AddInParameter(dbCommand, "nameValueSetID", DbType.Int32, nameValueSetDetail.NameValueSetID);

            // Sequance is sent as DbType.Int32 only when it is not null. Otherwise the parameter
            // is added without a value, like the other nullable fields.
            if (nameValueSetDetail.Sequance == null)
            {
                db.AddInParameter(dbCommand, "sequance", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "sequance", DbType.Int32, nameValueSetDetail.Sequance);
            }

            // The four value columns repeat the null pattern as strings. An empty string is not
            // null, so it is sent as a value rather than taking the no-value branch.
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
        /// Sets the ID property of the newly inserted NameValueSetDetail business entity.
        /// </summary>
        /// <param name="db">The Database instance associated with the command.</param>
        /// <param name="command">The DbCommand to execute.</param>
        /// <param name="nameValueSetDetail">The NameValueSetDetail to insert.</param>
        public void SetNewID(Database db, DbCommand command, NameValueSetDetail nameValueSetDetail)
        {
            // GetParameterValue reads the output parameter that the executed command filled. The
            // unboxing cast needs an Int32 there, so if the parameter holds no integer the cast
            // throws and the entity's ID is left unchanged.
            int generatedID = (int)db.GetParameterValue(command, "nameValueSetDetailID");
            nameValueSetDetail.NameValueSetDetailID = generatedID;
        }

        /// <summary>
        /// Maps databse parameter names to BusinessEntity proeprty names
        /// </summary>
        /// <param name="dbParameter">A dbParameter.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The repository splits a database validation message at ':' and passes the text
            // before the colon here. For example, "value2:..." yields "Value2", which becomes the
            // property name in the thrown validation exception.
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
                // Any other name has no case here and raises an ArgumentException carrying that
                // name. This includes the output parameter nameValueSetDetailID.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
