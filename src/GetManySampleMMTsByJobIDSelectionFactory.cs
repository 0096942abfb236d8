/*
 * Builds the command for the GetManySampleMMTsByJobID stored procedure with the job ID as its only
 * parameter. It maps that parameter name to the property of the same name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetManySampleMMTsByJobIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
	{
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, Int64 jobId)
        {
            DbCommand dbCammand = db.GetStoredProcCommand("GetManySampleMMTsByJobID");
            // The parameter is named "JobID", the same string the mapper below accepts, so
            // renaming it here needs the same change there.
            db.AddInParameter(dbCammand, "JobID", DbType.String, jobId);
            return dbCammand;
        }

        #endregion

		#region IDbParameterToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the exact, case-sensitive "JobID" is accepted, and it is returned unchanged.
			// Any other name, such as "jobID", throws ArgumentException carrying that name.
			switch (dbParameter)
			{
				case "JobID":
				{
					return "JobID";
				}
				default:
				{
					ArgumentException ex = new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					throw ex;
				}
			}
		}

		#endregion
	}
}
