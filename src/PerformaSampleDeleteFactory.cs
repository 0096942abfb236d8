/*
 * Builds the DeletePerformaSample command for one sample by its 32-bit ID, and maps the single
 * parameter name performaSampleID back to the entity property.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class PerformaSampleDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public PerformaSampleDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, int performaSampleID)
        {
            DbCommand command = db.GetStoredProcCommand("DeletePerformaSample");
            db.AddInParameter(command, "performaSampleID", DbType.Int32, performaSampleID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "performaSampleID")
            {
                return "PerformaSampleID";
            }
            object[] formatArgs = new object[0];
            // The resource text is formatted with no arguments, so the rejected name reaches the
            // caller only as the exception's ParamName; a null name also lands here.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, formatArgs), dbParameter);
        }
    }
}
