/*
 * Builds the command that runs the DeleteJobTemplateElement stored procedure for one element,
 * given its integer ID. The mapper accepts only the jobTemplateElementID parameter name and
 * returns it unchanged; any other name throws.
 */
using System;

using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobTemplateElementDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			switch (dbParameter)
			{
				case "jobTemplateElementID":
					return "jobTemplateElementID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }

        /// <summary>
        /// The ID is not checked here; a zero or unknown ID is sent as is, and the outcome is left
        /// to the procedure.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int jobTemplateElementID)
        {
            DbCommand cmd;
            cmd = db.GetStoredProcCommand("DeleteJobTemplateElement");

			db.AddInParameter(cmd, "jobTemplateElementID", DbType.Int32,  jobTemplateElementID);
            return cmd;
        }
    }
}
