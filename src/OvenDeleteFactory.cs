/*
 * Builds the DeleteOven stored procedure command for one oven ID. OvenRepository.Remove passes it
 * to the base Remove and, on a SqlException, to HandleSqlException, which looks up the reported
 * parameter name here.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class OvenDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        public OvenDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, Int32 ovenID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteOven");

db.AddInParameter(command, "ovenID", DbType.Int32, ovenID);

            return command;
        }

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch (dbParameter)
            {
// Only ovenID maps; any other name throws ArgumentException carrying that name.
case "ovenID":return "ovenID";                default:
                    throw new ArgumentException(
                        String.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
