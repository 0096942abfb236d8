/*
 * Builds the command that fetches one JobToOven row through the GetJobToOvenByJobToOvenID stored
 * procedure, binding the key as a 32-bit input parameter.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobToOvenByJobToOvenIDSelectionFactory : ISelectionFactory<int>,
		IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, int JobToOvenID)
		{
			DbCommand selectCommand = db.GetStoredProcCommand("GetJobToOvenByJobToOvenID");
			
				db.AddInParameter(selectCommand, "JobToOvenID", DbType.Int32, JobToOvenID);
			
			return selectCommand;
		}

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// Only the exact name "JobToOvenID" maps, to the property of the same name. The switch is
		/// case-sensitive, so "jobToOvenID" falls to the default and throws an ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "JobToOvenID": return "JobToOvenID";
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion

		#endregion
	}
}
