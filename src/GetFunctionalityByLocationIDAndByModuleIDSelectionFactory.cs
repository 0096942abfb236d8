/*
 * Builds the GetFunctionalityByLocationIDAndByModuleID stored procedure command from the two-ID
 * identity, and maps that procedure's parameter names back for HandleSqlException.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using DataAccess.Generic;
    using System.Globalization;

    #endregion

    internal sealed class GetFunctionalityByLocationIDAndByModuleIDSelectionFactory : ISelectionFactory<GetFunctionalityByLocationIDAndByModuleIDIdentity>, IDbToBusinessEntityNameMapper
    {

        public DbCommand ConstructSelectCommand(Database db, GetFunctionalityByLocationIDAndByModuleIDIdentity getFunctionalityByLocationIDAndByModuleIDIdentity)
        {
            var command = db.GetStoredProcCommand("GetFunctionalityByLocationIDAndByModuleID");

            // The parameters are named with leading capitals, and the mapper below is keyed on
            // exactly these spellings.
            db.AddInParameter(command, "LocationID", DbType.Int32, getFunctionalityByLocationIDAndByModuleIDIdentity.LocationID);
            db.AddInParameter(command, "ModuleID", DbType.Int32, getFunctionalityByLocationIDAndByModuleIDIdentity.ModuleID);

            return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps "LocationID" to "locationID" and "ModuleID" to "moduleID". Any other spelling,
            // such as "locationID", throws ArgumentException carrying dbParameter as the parameter
            // name.
            switch (dbParameter)
            {
                case "LocationID":
                    {
                        return "locationID";
                    }
                case "ModuleID":
                    {
                        return "moduleID";
                    }
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
