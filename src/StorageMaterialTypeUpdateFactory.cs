/*
 * Builds the UpdateStorageMaterialType procedure call from a StorageMaterialType and maps the
 * procedure's parameter names back to entity properties. StorageMaterialTypeRepository.Save hands
 * this factory to the base Save. On a user-raised validation error it passes the text before the
 * first colon of the SQL message to MapDbParameterToBusinessEntityProperty to name the failing
 * property. Every parameter is added on each call whether or not its property is set; only the
 * AddInParameter overload changes. Parameter names here and case labels in the mapper have to stay
 * in step, as an unmatched name throws ArgumentException from inside the error handler.
 */
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Performs an update on the <see cref="StorageMaterialType"/> table.
    /// </summary>
    internal class StorageMaterialTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<StorageMaterialType>
    {
        #region IUpdateFactory<StorageMaterialType> Members

        /// <summary>
        /// Constructs the command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="storageMaterialType">The storageMaterialType.</param>
        /// <returns>The command to construct.</returns>
        public DbCommand ConstructUpdateCommand(Database db, StorageMaterialType storageMaterialType)
        {
            // A fresh command is created on each call and returned without being executed.
            DbCommand command = db.GetStoredProcCommand("UpdateStorageMaterialType");

            // Reference-type properties are tested against null and nullable ones with HasValue;
            // in both cases the parameter is still added, just through the overload that takes no
            // value.
            if (storageMaterialType.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, storageMaterialType.CreatedBy);
            if (!storageMaterialType.CreatedOn.HasValue)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, storageMaterialType.CreatedOn.Value);
            if (!storageMaterialType.Flags.HasValue)
                db.AddInParameter(command, "flags", DbType.Int32);
            else
                db.AddInParameter(command, "flags", DbType.Int32, storageMaterialType.Flags.Value);

            if (storageMaterialType.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, storageMaterialType.LastUpdatedBy);

            if (!storageMaterialType.LastUpdatedOn.HasValue)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, storageMaterialType.LastUpdatedOn.Value);

            // LocationID and StorageMaterialTypeID go in without a null test, unlike the optional
            // fields around them.
            db.AddInParameter(command, "locationID", DbType.Int32, storageMaterialType.LocationID);
            // storageMaterialTypeID picks the row to update; it is an input, and nothing is read
            // back from this command.
            db.AddInParameter(command, "storageMaterialTypeID", DbType.Int32, storageMaterialType.StorageMaterialTypeID);

            // The parameter is named storageMaterialName here, as the mapper below lists it.
            if (storageMaterialType.StorageMaterialTypeName == null)
                db.AddInParameter(command, "storageMaterialName", DbType.String);
            else
                db.AddInParameter(command, "storageMaterialName", DbType.String, storageMaterialType.StorageMaterialTypeName);

            if (!storageMaterialType.Active.HasValue)
                db.AddInParameter(command, "active", DbType.Boolean);
            else
                db.AddInParameter(command, "active", DbType.Boolean, storageMaterialType.Active.Value);

            if (storageMaterialType.Abbreviation == null)
                db.AddInParameter(command, "abbreviation", DbType.String);
            else
                db.AddInParameter(command, "abbreviation", DbType.String, storageMaterialType.Abbreviation);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Case-sensitive exact match from lowercase parameter names to property names; for example
        /// a validation message beginning "storageMaterialName:" yields StorageMaterialTypeName,
        /// since that parameter carries the type's name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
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
                case "locationID":
                    return "LocationID";
                case "storageActionDescription":
                    return "StorageMaterialTypeDescription";
                case "storageMaterialTypeID":
                    return "StorageMaterialTypeID";
                case "storageMaterialName":
                    return "StorageMaterialTypeName";
                case "active":
                    return "Active";
                case "abbreviation":
                    return "Abbreviation";
                default:
                    // The unknown name becomes the exception's parameter name, while its message
                    // comes from the InvalidParameterName resource with no arguments formatted
                    // into it.
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
