/*
 * Builds the command for the DeleteCrossStandardCalculationTemplateDetail stored procedure from a
 * 64-bit ID and maps its single parameter name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class CrossStandardCalculationTemplateDetailDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The key is sent as DbType.Int64 under the same name the mapper below recognises.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, Int64 CrossStandardCalculationTemplateDetailID)
        {
			var cmd = db.GetStoredProcCommand("DeleteCrossStandardCalculationTemplateDetail");
			db.AddInParameter(cmd, "CrossStandardCalculationTemplateDetailID", DbType.Int64, CrossStandardCalculationTemplateDetailID);
			return cmd;
        }

        /// <summary>
        /// Only the one parameter this command sends is known, and its parameter and property names
        /// are identical, so it is returned unchanged; any other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				case "CrossStandardCalculationTemplateDetailID":
					return "CrossStandardCalculationTemplateDetailID";
				default:
					throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
