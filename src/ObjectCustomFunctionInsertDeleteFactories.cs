/*
 * Builds the stored-procedure commands that delete and insert ObjectCustomFunction rows. Each
 * factory also maps the procedure's parameter names back to names reported for validation errors.
 * The delete factory needs only the integer ID. The insert factory fills input parameters from the
 * entity and declares the ID as an output parameter. After the command has run, SetNewID reads
 * that output and writes it onto the same entity, so the insert must be executed before SetNewID
 * is called.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    #region ObjectCustomFunctionDeleteFactory
    /// <summary>
    /// Keyed by the Int32 ID alone; it has no fields and reads no entity state.
    /// </summary>
    internal sealed class ObjectCustomFunctionDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, Int32 objectCustomFunctionID)
        {
            DbCommand ret = db.GetStoredProcCommand("DeleteObjectCustomFunction");
            // The single parameter, so the procedure receives the ID and nothing else.
            db.AddInParameter(ret, "objectCustomFunctionID", DbType.Int32, objectCustomFunctionID);
            return ret;
        }

        /// <summary>
        /// The one known name is returned unchanged, in camelCase, rather than turned into a
        /// PascalCase property name as the insert factory does.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "objectCustomFunctionID":
                    return "objectCustomFunctionID";
            }
            // Unknown names throw ArgumentException: the resource text is the message and the
            // unknown name is the parameter name.
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    #endregion
    #region ObjectCustomFunctionInsertFactory
    internal sealed class ObjectCustomFunctionInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ObjectCustomFunction>
    {
        public ObjectCustomFunctionInsertFactory()
        {
        }

        /// <summary>
        /// Strings and nullable dates are checked for null. A null is declared with only a name and
        /// type, and a value is passed through. CustomFunctionID is always added with its value.
        /// Every parameter is on the command whatever the entity holds.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ObjectCustomFunction objectCustomFunction)
        {
            DbCommand ret = db.GetStoredProcCommand("InsertObjectCustomFunction");

            if (objectCustomFunction.CreatedBy == null)
            {
                db.AddInParameter(ret, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(ret, "createdBy", DbType.String, objectCustomFunction.CreatedBy);
            }

            if (!objectCustomFunction.CreatedOn.HasValue)
            {
                db.AddInParameter(ret, "createdOn", DbType.DateTime);
            }
            else
            {
                // now it is safe to access the value part of the nullable
                db.AddInParameter(ret, "createdOn", DbType.DateTime, objectCustomFunction.CreatedOn.Value);
            }

            db.AddInParameter(ret, "customFunctionID", DbType.Int32, objectCustomFunction.CustomFunctionID);

            if (objectCustomFunction.LastUpdatedBy == null)
            {
                db.AddInParameter(ret, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(ret, "lastUpdatedBy", DbType.String, objectCustomFunction.LastUpdatedBy);
            }

            if (!objectCustomFunction.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(ret, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                // now it is safe to access the value part of the nullable
                db.AddInParameter(ret, "lastUpdatedOn", DbType.DateTime, objectCustomFunction.LastUpdatedOn.Value);
            }

            // Declared as an output parameter. The procedure sets it, and SetNewID reads it back
            // once the command has executed.
            db.AddOutParameter(ret, "objectCustomFunctionID", DbType.Int32, objectCustomFunction.ObjectCustomFunctionID);

            if (objectCustomFunction.Type == null)
            {
                db.AddInParameter(ret, "type", DbType.String);
            }
            else
            {
                db.AddInParameter(ret, "type", DbType.String, objectCustomFunction.Type);
            }

            if (objectCustomFunction.Value == null)
            {
                db.AddInParameter(ret, "value", DbType.String);
            }
            else
            {
                db.AddInParameter(ret, "value", DbType.String, objectCustomFunction.Value);
            }

            return ret;
        }
        /// <summary>
        /// Reads the output parameter after execution and casts it to Int32. The cast throws if the
        /// parameter does not hold an integer, for example when it was left as DBNull. Output
        /// values are set only when the command runs, so calling this earlier cannot yield the new
        /// ID.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ObjectCustomFunction objectCustomFunction)
        {
            Int32 objectCustomFunctionID;

            // An unboxing cast, so the value must be exactly an Int32.
            objectCustomFunctionID = (Int32)db.GetParameterValue(command, "objectCustomFunctionID");

            objectCustomFunction.ObjectCustomFunctionID = objectCustomFunctionID;
        }

        /// <summary>
        /// Covers the seven input parameters. The output parameter objectCustomFunctionID is not in
        /// the list and falls through to the exception, as does any name in other casing.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "customFunctionID":
                    return "CustomFunctionID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "type":
                    return "Type";
                case "value":
                    return "Value";
            }
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
         }
    }
    #endregion
}
