/*
 * Builds the DeleteAssaySplitLimit stored-procedure command, whose only input is the Int32 id of
 * the row, and maps that one parameter name back to the AssaySplitLimitID property.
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
    internal sealed class AssaySplitLimitDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, int AssaySplitLimitID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteAssaySplitLimit");

            db.AddInParameter(command, "AssaySplitLimitID", DbType.Int32, AssaySplitLimitID);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact string 'AssaySplitLimitID' is accepted. Any other name, including a
            // different casing, throws ArgumentException carrying the rejected value.
            if (dbParameter == "AssaySplitLimitID")
            {
                return "AssaySplitLimitID";
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
        }
    }
}
