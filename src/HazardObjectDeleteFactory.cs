/*
 * Builds the DeleteHazardObject command, which takes a single HazardObjectID key. It maps that
 * parameter name back to the entity property when the procedure reports a validation error.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class HazardObjectDeleteFactory : IDeleteFactory<int>
    {
        public HazardObjectDeleteFactory()
        {
        }
        public DbCommand ConstructDeleteCommand(Database database, int HazardObjectID)
        {
            DbCommand dbCommand = database.GetStoredProcCommand("DeleteHazardObject");
            // Here the parameter is spelled "HazardObjectID", whereas the insert and update
            // factories use "hazardObjectID". The mapper below accepts only this spelling.
            database.AddInParameter(dbCommand, "HazardObjectID", DbType.Int32, HazardObjectID);
            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "HazardObjectID")
            {
                return "HazardObjectID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
