/*
 * Builds the InsertMasterConfigType stored-procedure command from a MasterConfigType, reads the
 * database-generated ID back onto that object, and maps the procedure's parameter names to
 * property names. ConstructInsertCommand sends every field except the ID and declares the ID as an
 * output parameter. SetNewID can only read that ID after the command has run, and it writes it
 * into the same object that was inserted.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Globalization;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Represents the construction of SqlCommands that are used to insert business entities.
    /// </summary>
    internal sealed class MasterConfigTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<MasterConfigType>
    {
        public DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, MasterConfigType masterConfigType)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertMasterConfigType");
            // A null field is added without a value and a set field with its value, always under
            // the same name and type, so the parameter list is the same for every entity.
            if (masterConfigType.Name == null)
                db.AddInParameter(dbCommand, "name", DbType.String);
            else
                db.AddInParameter(dbCommand, "name", DbType.String, masterConfigType.Name);
            if (masterConfigType.Description == null)
                db.AddInParameter(dbCommand, "description", DbType.String);
            else
                db.AddInParameter(dbCommand, "description", DbType.String, masterConfigType.Description);
            // Nullable fields are tested with HasValue, and the value branch boxes the nullable to
            // its plain value.
            if (!masterConfigType.Active.HasValue)
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "active", DbType.Boolean, masterConfigType.Active);
            if (!masterConfigType.Flags.HasValue)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, masterConfigType.Flags);
            if (masterConfigType.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, masterConfigType.CreatedBy);
            if (!masterConfigType.CreatedOn.HasValue)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, masterConfigType.CreatedOn);
            if (masterConfigType.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, masterConfigType.LastUpdatedBy);
            if (!masterConfigType.LastUpdatedOn.HasValue)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, masterConfigType.LastUpdatedOn);

            // No input value is supplied for the ID because the procedure fills this output
            // parameter, declared with size 4 and type Int32.
            db.AddOutParameter(dbCommand, "masterConfigTypeID", DbType.Int32, 4);
            return dbCommand;
        }
        public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.Data.Common.DbCommand command, MasterConfigType masterConfigType)
        {
            // The output value is unboxed straight to int, so a DBNull left by the procedure
            // throws InvalidCastException and the object keeps its previous ID.
            int masterConfigTypeID = (int)db.GetParameterValue(command, "MasterConfigTypeID");
            masterConfigType.MasterConfigTypeID = masterConfigTypeID;
        }

        #region IDbToBusinessEntityNameMapper

        /// <summary>
        /// Maps database parameters to business entity properties.
        /// </summary>
        /// <param name="dbParameter">The database parameter.</param>
        /// <returns>The business entity property.</returns>
        /// <exception cref="ArgumentException">Thrown when the parameter is not known.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // masterConfigTypeID is included because the output parameter is on the command too,
            // so an error naming it still maps to a property.
            switch (dbParameter)
            {
                case "masterConfigTypeID":
                    return "MasterConfigTypeID";
                case "name":
                    return "Name";
                case "description":
                    return "Description";
                case "active":
                    return "Active";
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
                // Unknown names, and null, throw ArgumentException with the name as its parameter
                // name.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
