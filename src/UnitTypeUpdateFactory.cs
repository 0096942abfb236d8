/*
 * Builds the UpdateUnitType stored procedure command from a UnitType and maps the command's
 * parameter names back to UnitType property names. It follows the same pattern as
 * UserGroupDetailUpdateFactory. The key goes in unconditionally, and every other property is added
 * either with its value or, when null, through the AddInParameter overload that takes no value.
 * The mapper serves the error path, where a validation message names a parameter and the caller
 * needs the matching property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    
    internal class UnitTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<UnitType>
    {
        public DbCommand ConstructUpdateCommand(Database db, UnitType unitType)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateUnitType");
            // UnitTypeID is the only parameter added without a null test, so its value is always
            // sent as given.
            db.AddInParameter(command, "unitTypeID", DbType.Int32, unitType.UnitTypeID);
            // For a null property the overload without a value is used, so the parameter is still
            // declared with its name and type. All eight parameters are therefore present on each
            // call, whatever the UnitType holds.
            if (unitType.UnitTypeName == null)
            {
                db.AddInParameter(command, "unitTypeName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "unitTypeName", DbType.String, unitType.UnitTypeName);
            }
            if (unitType.UnitTypeDescription == null)
            {
                db.AddInParameter(command, "unitTypeDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "unitTypeDescription", DbType.String, unitType.UnitTypeDescription);
            }
            if (unitType.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, unitType.CreatedOn);
            }
            if (unitType.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, unitType.CreatedBy);
            }
            if (unitType.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, unitType.LastUpdatedOn);
            }
            if (unitType.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, unitType.LastUpdatedBy);
            }
            if (unitType.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, unitType.Flags);
            }
            return command;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            // Each lowercase parameter name maps to the matching PascalCase property. For example,
            // 'unitTypeName' yields 'UnitTypeName', while 'UnitTypeName' itself falls through to
            // the exception.
            switch (dbParameter)
            {
                case "unitTypeID": 
                    return "UnitTypeID"; 
                case "unitTypeName": 
                    return "UnitTypeName"; 
                case "unitTypeDescription": 
                    return "UnitTypeDescription"; 
                case "createdOn": 
                    return "CreatedOn"; 
                case "createdBy": 
                    return "CreatedBy"; 
                case "lastUpdatedOn": 
                    return "LastUpdatedOn"; 
                case "lastUpdatedBy": 
                    return "LastUpdatedBy"; 
                case "flags": 
                    return "Flags"; 
            }

            // The ArgumentException carries the unmatched name as its parameter name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
