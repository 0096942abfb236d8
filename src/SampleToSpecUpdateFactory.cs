/*
 * Builds the UpdateSampleToSpec stored procedure call for SampleToSpecRepository.Save, sending the
 * same nine parameters, in the same order and with the same null handling, as the insert factory.
 * It maps those parameter names back to property names for validation errors. Unlike the insert
 * factory, it has no step that reads values back from the command.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class SampleToSpecUpdateFactory : IUpdateFactory<SampleToSpec>
	{
		#region IUpdateFactory<SampleToSpec> Members

		public DbCommand ConstructUpdateCommand(Database db, SampleToSpec sampleToSpec)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateSampleToSpec");

			// The three key values are passed without a null check, so a null one is handed to the
			// provider as it is.
			db.AddInParameter(dbCommand, "specID", System.Data.DbType.Int32, sampleToSpec.SpecID);
			db.AddInParameter(dbCommand, "sampleID", System.Data.DbType.Int64, sampleToSpec.SampleID);
			db.AddInParameter(dbCommand, "jobID", System.Data.DbType.Int64, sampleToSpec.JobID);
			// For a null optional field the valueless overload is used, but a parameter is added
			// on both branches, so the command always carries all nine parameter names.
			if (sampleToSpec.Flags == null)
				db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, sampleToSpec.Flags);
			if (sampleToSpec.CreatedOn == null)
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, sampleToSpec.CreatedOn);
			if (sampleToSpec.CreatedBy == null)
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, sampleToSpec.CreatedBy);
			if (sampleToSpec.LastUpdatedOn == null)
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, sampleToSpec.LastUpdatedOn);
			if (sampleToSpec.LastUpdatedBy == null)
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, sampleToSpec.LastUpdatedBy);
			if (sampleToSpec.SpecName == null)
				db.AddInParameter(dbCommand, "specName", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "specName", System.Data.DbType.String, sampleToSpec.SpecName);
			return dbCommand;
		}
		
		/// <summary>
		/// This is the same case-sensitive table as the insert factory. HandleSqlException calls it
		/// when Save fails with a validation error, and an unlisted name throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
 			switch (dbParameter)
 			{
				case "specID":
					return "SpecID";

				case "sampleID":
					return "SampleID";

				case "jobID":
					return "JobID";

				case "flags":
					return "Flags";

				case "createdOn":
					return "CreatedOn";

				case "createdBy":
					return "CreatedBy";

				case "lastUpdatedOn":
					return "LastUpdatedOn";

				case "lastUpdatedBy":
					return "LastUpdatedBy";

				case "specName":
					return "SpecName";
				default:
        			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion IUpdateFactory<SampleToSpec> Members
	}
}
