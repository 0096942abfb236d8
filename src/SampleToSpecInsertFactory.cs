/*
 * Builds the InsertSampleToSpec stored procedure call from a SampleToSpec for
 * SampleToSpecRepository.Add. SetNewID later copies a key value from the command back into the
 * entity, so it is meaningful only after the command has executed. The mapper turns parameter
 * names from raised validation errors into property names.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class SampleToSpecInsertFactory : IInsertFactory<SampleToSpec>
	{
		#region IInsertFactory<SampleToSpec> Members

		public DbCommand ConstructInsertCommand(Database db, SampleToSpec sampleToSpec)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("InsertSampleToSpec");

			// The three keys are passed as they are, while each optional field below is checked
			// for null first.
			db.AddInParameter(dbCommand, "specID", System.Data.DbType.Int32, sampleToSpec.SpecID);
			db.AddInParameter(dbCommand, "sampleID", System.Data.DbType.Int64, sampleToSpec.SampleID);
			db.AddInParameter(dbCommand, "jobID", System.Data.DbType.Int64, sampleToSpec.JobID);
			// A null optional value uses the overload without a value argument, so the parameter
			// is still declared with its type but no value is supplied.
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

		public void SetNewID(Database db, DbCommand command, SampleToSpec sampleToSpec)
		{
			// Reads the parameter named SpecID and unboxes it straight to int, so the value must
			// be a boxed int or the cast throws. The result overwrites the entity's SpecID.
			int specID = (int)db.GetParameterValue(command, "SpecID");

			sampleToSpec.SpecID = specID;
		}

		/// <summary>
		/// This is a case-sensitive map over the nine insert parameters; an unknown name throws
		/// ArgumentException with the resource message.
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

		#endregion IInsertFactory<SampleToSpec> Members
	}
}
