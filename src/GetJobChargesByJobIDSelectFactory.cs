using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobChargesByJobIDSelectFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// This method constructs the DbCommand for a select query
		/// </summary>
		/// <param name="db">An instance of Database class</param>
		/// <param name="jobID">The id of the job</param>
		/// <returns>Select DbCommand</returns>
        public DbCommand ConstructSelectCommand( Database db, long jobID)
        {
			// This procedure name starts in lower case, unlike the others in this layer.
			DbCommand dbCommand = db.GetStoredProcCommand("getJobChargeByJobID");
			// The parameter name carries an @ prefix while the mapper below expects jobID without
			// it, so the two names differ.
			db.AddInParameter(dbCommand, "@jobID", DbType.Int64, jobID); 
			return dbCommand;           
        }
		/// <Summary>
		/// Method returns the corresponding Business Entity property for the DB parameter
		/// </Summary>
		/// <param name="dbParameter">A string dbParameter</param>
		/// <returns>A string for business entity property</returns>	
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The returned property name is lower-case jobID, not JobID as on the entity.
			if (dbParameter == "jobID")
				return "jobID";
			else
			    throw new ArgumentException( string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
		}
    }
}
