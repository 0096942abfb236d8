/*
 * Builds the select command that fetches one oven through the GetOvenByOvenID stored procedure.
 * OvenRepository.GetOvenByOvenID uses it, and on a SqlException hands it to HandleSqlException,
 * which looks up the parameter named in a validation error here.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetOvenByOvenIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        public GetOvenByOvenIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, Int32 ovenID)
        {
            DbCommand command = db.GetStoredProcCommand("GetOvenByOvenID");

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
