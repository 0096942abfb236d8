/*
 * Builds the DeleteSampleToSpec stored procedure call that SampleToSpecRepository.Remove runs for
 * a given key, and maps its one parameter name for error translation.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class SampleToSpecDeleteFactory : IDeleteFactory<int>
	{
		#region IDeleteFactory<int> Members
		public DbCommand ConstructDeleteCommand(Database db, int SpecID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteSampleToSpec");

			// This parameter is named "SpecID" with a capital S, and the mapper below matches only
			// that exact spelling.
			db.AddInParameter(dbCommand, "SpecID", System.Data.DbType.Int32, SpecID);

 		    return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
 			switch (dbParameter)
 			{
				case "SpecID":
					return "SpecID";
				default:
        			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion IDeleteFactory<int> Members
	}
}
