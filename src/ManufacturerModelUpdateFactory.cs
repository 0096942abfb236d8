/*
 * Builds the UpdateManufacturerModel stored procedure command for an existing ManufacturerModel
 * and maps the procedure's parameter names back to model property names. The parameter list
 * repeats the insert factory's, except that manufacturerModelID is an input identifying the row
 * rather than an output. There is also no step that reads a value back. The repository passes this
 * instance to the inherited Save and reuses it as the name mapper when a validation error comes
 * back.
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
    class ManufacturerModelUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ManufacturerModel>
    {
        public ManufacturerModelUpdateFactory()
        {
        }
        /// <summary>
        /// The model is only read, and nothing returned by the procedure is written back onto it.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, ManufacturerModel manufacturerModel)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateManufacturerModel");

            // The key is added first, without a null check, and its value is passed straight
            // through.
            db.AddInParameter(command, "manufacturerModelID", DbType.Int32, manufacturerModel.ManufacturerModelID);
            // As in the insert command, a null optional field adds the parameter without a value
            // argument, and a non-null field passes its value. The same rule covers each field
            // down to lastUpdatedBy.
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
                // IsComponent and DivisionID go out as Int16, the same width the row factories
                // read back with GetInt16.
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
            // LocationID and DivisionID are passed as they are, with no null branch, just as in
            // the insert command.
            db.AddInParameter(command, "locationID", DbType.Int32, manufacturerModel.LocationID); 
            db.AddInParameter(command, "divisionID", DbType.Int16, manufacturerModel.DivisionID); 
            if (manufacturerModel.CreatedOn == null) 
            { 
                db.AddInParameter(command, "createdOn", DbType.DateTime); 
            } 
            else 
            { 
                // CreatedOn and CreatedBy are sent on update as well. If the model no longer holds
                // its creation values, these parameters are added without a value argument.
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
                // LastUpdatedOn is taken from the model; this method does not set it.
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
            // The command is returned unexecuted.
            return command;
        }
        /// <summary>
        /// This must cover every name added in ConstructUpdateCommand. A validation error naming an
        /// unlisted parameter makes this method throw ArgumentException instead of producing a
        /// validation exception.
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

                default:
                    // Matching is exact and case-sensitive. Any other name, including null, throws
                    // ArgumentException using the shared InvalidParameterName resource text.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter); 
            }
        }
    }
}
