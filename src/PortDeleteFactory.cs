/*
 * Builds the DeletePort stored-procedure command for a single port ID. It also lets
 * PortRepository.Remove turn a validation error naming the PortID parameter into the PortID
 * property. The parameter name here is PascalCase, unlike the camelCase names of the other port
 * commands, and the mapper knows only this one name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class PortDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, int PortID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeletePort");

            db.AddInParameter(dbCommand, "PortID", DbType.Int32, PortID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "PortID":
                    return "PortID";

            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

        }
    }
}
