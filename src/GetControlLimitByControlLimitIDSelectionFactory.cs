/*
 * Builds the GetControlLimitByControlLimitID command with the requested ID as its only input, and
 * maps that one parameter name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetControlLimitByControlLimitIDSelectionFactory : ISelectionFactory<System.Int64>, IDbToBusinessEntityNameMapper
    {
        public GetControlLimitByControlLimitIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, System.Int64 ControlLimitID)
        {
            var command = db.GetStoredProcCommand("GetControlLimitByControlLimitID");


            // This parameter is spelled "ControlLimitID" with a capital C, unlike the camelCase
            // names in the insert and update factories. The mapper below matches exactly this
            // spelling.
            db.AddInParameter(command, "ControlLimitID", DbType.Int64, ControlLimitID);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "ControlLimitID": return "ControlLimitID";

                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
