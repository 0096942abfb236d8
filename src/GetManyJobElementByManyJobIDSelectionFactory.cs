/*
 * Builds the command for the GetManyJobElementByManyJobID stored procedure. The set of job IDs is
 * passed as one string parameter and a flags value as a 64-bit integer.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates DBCommand for reading Domain Object
	/// </summary>
	internal sealed class GetManyJobElementByManyJobIDSelectionFactory: ISelectionFactory<GetManyJobElementByManyJobIDIdentity>, IDbToBusinessEntityNameMapper
		{
		#region ISelectionFactory Members
		
		///<summary>
		///</summary>
		///<param name="db"></param>
		///<param name="domainObj"></param>
		///<returns></returns>
		public DbCommand ConstructSelectCommand(Database db, GetManyJobElementByManyJobIDIdentity domainObj)
		{
			DbCommand command = db.GetStoredProcCommand("GetManyJobElementByManyJobID");
			// All job IDs travel in a single string, so their format is fixed by the procedure
			// rather than by this method.
			db.AddInParameter(command, "jobIDs", DbType.String, domainObj.JobIDs);
			db.AddInParameter(command, "flags", DbType.Int64, domainObj.Flags);
			return command;
		}
		
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "jobIDs":
					return "JobIDs";
				
				case "flags":
					return "Flags";
				
				default:
					{
						// An unknown name throws an ArgumentException whose message is the
						// parameter name itself.
						throw new ArgumentException(dbParameter);
					}
			}
		}
		#endregion
	}

}
