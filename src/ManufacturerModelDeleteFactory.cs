/*
 * Builds the DeleteManufacturerModel command for one id and maps its single parameter name for
 * error reporting.
 */
using System; 
using System.Data.Common; 
using Microsoft.Practices.EnterpriseLibrary.Data; 
using System.Data; 
using System.Globalization; 
using BraveNor.LIMS.DAL.DataAccess.Generic; 
 
namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class ManufacturerModelDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public ManufacturerModelDeleteFactory()
        { 
        }
        /// <summary>
        /// The id is sent as a 32-bit integer parameter. The command is only built here, and
        /// nothing checks that the id exists.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int ManufacturerModelID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteManufacturerModel");
            db.AddInParameter(command, "ManufacturerModelID", DbType.Int32, ManufacturerModelID);
            return command;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact name "ManufacturerModelID", with a capital M as added above, maps.
            // Any other spelling, including the camel-case form used by the other factories,
            // throws.
            switch (dbParameter)
            {
                case "ManufacturerModelID":
                    return "ManufacturerModelID";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
