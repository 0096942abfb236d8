/*
 * Builds the command for the GetJobVerifuelSealByJobID stored procedure, binding the job ID as its
 * one parameter, and maps that parameter name back to the JobID property.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobVerifuelSealByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        public DbCommand ConstructSelectCommand(Database db, long JobID)
        { 
            DbCommand _Command = db.GetStoredProcCommand("GetJobVerifuelSealByJobID");

            // The ID is sent as a 64-bit integer, the same width as the JobID the row factory
            // reads back.
            db.AddInParameter(_Command, "JobID", DbType.Int64, JobID);

            return _Command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members        

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Only the exact, case-sensitive name JobID maps, and anything else throws.
			switch (dbParameter)
			{
				case "JobID":
					{
						return "JobID";
					}																		
				default:
					{
						throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					}
			}
        }
        
        #endregion            
        
    }
}
