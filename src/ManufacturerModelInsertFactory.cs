/*
 * Builds the InsertManufacturerModel stored procedure command from a ManufacturerModel and writes
 * the database-assigned id back onto it. ConstructInsertCommand adds one input parameter per field
 * plus an Int32 output parameter for the new id. SetNewID reads that output, so it is only
 * meaningful after the command has run. The same instance also serves as the name mapper when the
 * repository turns a validation error into an exception, which is why its switch covers every
 * parameter the command adds.
 */
using System; 
using System.Data.Common; 
using Microsoft.Practices.EnterpriseLibrary.Data; 
using System.Data; 
using System.Globalization; 
using BraveNor.LIMS.DAL.DataAccess.Generic; 
using BraveNor.LIMS.DAL.BusinessEntities; 
 
namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class ManufacturerModelInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ManufacturerModel>
    {
        public ManufacturerModelInsertFactory()
        {
        }
        /// <summary>
        /// The incoming model is only read here; SetNewID is the only method that writes to it.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ManufacturerModel manufacturerModel)
        {
            DbCommand command = db.GetStoredProcCommand("InsertManufacturerModel");

            // A null field takes the AddInParameter overload that has no value argument, while a
            // non-null field passes its value. The same pattern repeats for each optional field
            // below.
            if (manufacturerModel.ManufacturerID == null) 
            { 
                db.AddInParameter(command, "manufacturerID", DbType.Int32); 
            } 
            else 
            { 
                db.AddInParameter(command, "manufacturerID", DbType.Int32, manufacturerModel.ManufacturerID); 
            } 
            if (manufacturerModel.ModelName == null) 
            { 
                db.AddInParameter(command, "modelName", DbType.String); 
            } 
            else 
            { 
                db.AddInParameter(command, "modelName", DbType.String, manufacturerModel.ModelName); 
            } 
            if (manufacturerModel.ModelDescription == null) 
            { 
                db.AddInParameter(command, "modelDescription", DbType.String); 
            } 
            else 
            { 
                db.AddInParameter(command, "modelDescription", DbType.String, manufacturerModel.ModelDescription); 
            } 
            if (manufacturerModel.SerialNo == null) 
            { 
                db.AddInParameter(command, "serialNo", DbType.String); 
            } 
            else 
            { 
                db.AddInParameter(command, "serialNo", DbType.String, manufacturerModel.SerialNo); 
            } 
            if (manufacturerModel.IsComponent == null) 
            { 
                db.AddInParameter(command, "isComponent", DbType.Int16); 
            } 
            else 
            { 
                // IsComponent goes out as Int16, the same width the row factory reads back with
                // GetInt16. Widening one side means changing both.
                db.AddInParameter(command, "isComponent", DbType.Int16, manufacturerModel.IsComponent); 
            } 
            if (manufacturerModel.UnitTypeID == null) 
            { 
                db.AddInParameter(command, "unitTypeID", DbType.Int32); 
            } 
            else 
            { 
                db.AddInParameter(command, "unitTypeID", DbType.Int32, manufacturerModel.UnitTypeID); 
            } 
            if (manufacturerModel.Unit == null) 
            { 
                db.AddInParameter(command, "unit", DbType.String); 
            } 
            else 
            { 
                db.AddInParameter(command, "unit", DbType.String, manufacturerModel.Unit); 
            } 
            if (manufacturerModel.Active == null) 
            { 
                db.AddInParameter(command, "active", DbType.Boolean); 
            } 
            else 
            { 
                db.AddInParameter(command, "active", DbType.Boolean, manufacturerModel.Active); 
            } 
            if (manufacturerModel.Flags == null) 
            { 
                db.AddInParameter(command, "flags", DbType.Int32); 
            } 
            else 
            { 
                db.AddInParameter(command, "flags", DbType.Int32, manufacturerModel.Flags); 
            } 
            // LocationID and DivisionID skip the null check and pass their values straight
            // through.
            db.AddInParameter(command, "locationID", DbType.Int32, manufacturerModel.LocationID); 
            db.AddInParameter(command, "divisionID", DbType.Int16, manufacturerModel.DivisionID); 
            if (manufacturerModel.CreatedOn == null) 
            { 
                db.AddInParameter(command, "createdOn", DbType.DateTime); 
            } 
            else 
            { 
                // Audit fields are supplied by the caller like any other field. When CreatedOn is
                // null, the parameter is added without a value argument.
                db.AddInParameter(command, "createdOn", DbType.DateTime, manufacturerModel.CreatedOn); 
            } 
            if (manufacturerModel.CreatedBy == null) 
            { 
                db.AddInParameter(command, "createdBy", DbType.String); 
            } 
            else 
            { 
                db.AddInParameter(command, "createdBy", DbType.String, manufacturerModel.CreatedBy); 
            } 
            if (manufacturerModel.LastUpdatedOn == null) 
            { 
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime); 
            } 
            else 
            { 
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, manufacturerModel.LastUpdatedOn); 
            } 
            if (manufacturerModel.LastUpdatedBy == null) 
            { 
                db.AddInParameter(command, "lastUpdatedBy", DbType.String); 
            } 
            else 
            { 
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, manufacturerModel.LastUpdatedBy); 
            } 
            // The output parameter has size 4, the byte width of an Int32, and SetNewID later
            // reads it as an int.
            db.AddOutParameter(command, "manufacturerModelID", DbType.Int32, 4); 
            return command;
        }
        /// <summary>
        /// Call this after executing the command built above, using the same command object. Before
        /// execution, the output parameter holds no result.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ManufacturerModel manufacturerModel)
        {
            // The value is unboxed straight to int, so a DBNull or null output makes the cast
            // throw instead of yielding zero.
            int newID = (int)db.GetParameterValue(command, "ManufacturerModelID");
            manufacturerModel.ManufacturerModelID = newID;
        }
        /// <summary>
        /// The switch includes manufacturerModelID even though it is an output, so a validation
        /// message naming it still maps to a property.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            { 
                case "manufacturerModelID": 
                    return "ManufacturerModelID"; 
                case "manufacturerID": 
                    return "ManufacturerID"; 
                case "modelName": 
                    return "ModelName"; 
                case "modelDescription": 
                    return "ModelDescription"; 
                case "serialNo": 
                    return "SerialNo"; 
                case "isComponent": 
                    return "IsComponent"; 
                case "unitTypeID": 
                    return "UnitTypeID"; 
                case "unit": 
                    return "Unit"; 
                case "active": 
                    return "Active"; 
                case "flags": 
                    return "Flags"; 
                case "locationID": 
                    return "LocationID"; 
                case "divisionID": 
                    return "DivisionID"; 
                case "createdOn": 
                    return "CreatedOn"; 
                case "createdBy": 
                    return "CreatedBy"; 
                case "lastUpdatedOn": 
                    return "LastUpdatedOn"; 
                case "lastUpdatedBy": 
                    return "LastUpdatedBy"; 

                // Unknown names throw ArgumentException, built from the shared
                // InvalidParameterName resource text, with the name as its parameter name.
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter); 
            }
        }
    }
}
