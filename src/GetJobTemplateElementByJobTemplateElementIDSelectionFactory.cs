/*
 * Builds the command for the GetJobTemplateElementByJobTemplateElementID stored procedure. It
 * binds the requested ID as its single Int32 input parameter.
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
    internal sealed class GetJobTemplateElementByJobTemplateElementIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// The switch is case-sensitive, so only the exact spelling jobTemplateElementID
			// matches and is returned as is.
			switch (dbParameter)
			{
				case "jobTemplateElementID":
					return "jobTemplateElementID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }

        /// <summary>
        /// No range check on the ID; zero or negative values are sent unchanged.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int jobTemplateElementID)
        {
            DbCommand cmd;
            cmd = db.GetStoredProcCommand("GetJobTemplateElementByJobTemplateElementID");

			db.AddInParameter(cmd, "jobTemplateElementID", DbType.Int32,  jobTemplateElementID);
            return cmd;
        }
    }
}
