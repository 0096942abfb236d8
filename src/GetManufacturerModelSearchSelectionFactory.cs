/*
 * Builds the GetManufacturerModelSearch stored procedure command from a search identity and maps
 * that procedure's parameter names back to identity property names. The repository creates this
 * factory and passes it to the inherited Find together with the identity. On a validation error it
 * reuses the same instance as the name mapper, so the names added in ConstructSelectCommand and
 * the cases in MapDbParameterToBusinessEntityProperty must stay in step.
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
    sealed class GetManufacturerModelSearchSelectionFactory : ISelectionFactory<GetManufacturerModelSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetManufacturerModelSearchSelectionFactory()
        {
        }
        /// <summary>
        /// Every property is passed straight through, nulls included. Unlike the insert and update
        /// factories, there is no per-field null branch here.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetManufacturerModelSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetManufacturerModelSearch");

            db.AddInParameter(command, "manufacturerModelID", DbType.Int32, domainObject.ManufacturerModelID);
            db.AddInParameter(command, "manufacturerID", DbType.Int32, domainObject.ManufacturerID);
            db.AddInParameter(command, "modelName", DbType.String, domainObject.ModelName);
            db.AddInParameter(command, "modelDescription", DbType.String, domainObject.ModelDescription);
            db.AddInParameter(command, "serialNo", DbType.String, domainObject.SerialNo);
            // Int16 is declared for the two short? properties, IsComponent and DivisionID. Each
            // DbType must line up with the identity property's type.
            db.AddInParameter(command, "isComponent", DbType.Int16, domainObject.IsComponent);
            db.AddInParameter(command, "unitTypeID", DbType.Int32, domainObject.UnitTypeID);
            db.AddInParameter(command, "unit", DbType.String, domainObject.Unit);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
            // Paging and sort order travel as ordinary parameters, so how pages and sorting are
            // applied is left to the procedure.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }
 
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive and uses the camel-case names added above. For example,
            // "modelName" gives "ModelName", while "ModelName" falls to the default.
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
                case "locationID": 
                    return "LocationID"; 
                case "divisionID": 
                    return "DivisionID"; 
                case "currentPage": 
                    return "CurrentPage"; 
                case "pageSize": 
                    return "PageSize"; 
                case "sortBy": 
                    return "SortBy"; 

                default:
                    // Any other name, including null, throws ArgumentException with the given name
                    // as its parameter name.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter); 
            }
        }
    }
}
