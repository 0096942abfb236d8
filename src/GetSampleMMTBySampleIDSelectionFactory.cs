/*
 * Builds the command for the GetSampleMMTBySampleID stored procedure with a single 64-bit SampleID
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
	internal sealed class GetSampleMMTBySampleIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
	{
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, Int64 SampleID)
        {
            DbCommand dbCammand = db.GetStoredProcCommand("GetSampleMMTBySampleID");
            // SampleID is bound as DbType.Int64, matching the Int64 argument, so the value reaches
            // the command with no text or width change.
            db.AddInParameter(dbCammand, "SampleID", DbType.Int64, SampleID);
            return dbCammand;
        }

        #endregion

		#region IDbParameterToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The match is case-sensitive. "SampleID" maps to itself, and every other string,
			// including "sampleID", throws ArgumentException with that name.
			switch (dbParameter)
			{
				case "SampleID":
				{
					return "SampleID";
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
