/*
 * Builds the command for the GetManySampleMMTBySampleIDs stored procedure with one string
 * parameter that holds the sample IDs. It also maps that single parameter name back to its
 * property name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetManySampleMMTBySampleIDsSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
	{
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, String SampleIDs)
        {
            DbCommand dbCammand = db.GetStoredProcCommand("GetManySampleMMTBySampleIDs");
            // The IDs arrive as a single string and are bound unchanged; how they are split is up
            // to the procedure.
            db.AddInParameter(dbCammand, "SampleIDs", DbType.String, SampleIDs);
            return dbCammand;
        }

        #endregion

		#region IDbParameterToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The match is case-sensitive and the name maps to itself. For example, "SampleIDs"
			// returns "SampleIDs", while "sampleIDs" falls to the default and throws
			// ArgumentException.
			switch (dbParameter)
			{
				case "SampleIDs":
				{
					return "SampleIDs";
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
