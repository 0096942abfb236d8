/*
 * Turns a SampleMMT into an InsertSampleMMT stored procedure command and reads the sample's ID
 * back from the command afterwards. It also translates the procedure's lower-case parameter names
 * into property names for validation errors. Every nullable field gets a parameter either way: a
 * null value adds the parameter with only its type, and any other value adds it with that value,
 * so the procedure receives the same set of parameters whatever the data. The repository's Add
 * passes this factory both to the base insert and to its error handler.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using System.Data;
	using System.Globalization;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	internal sealed class SampleMMTInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SampleMMT>
	{
		public DbCommand ConstructInsertCommand(Database db, SampleMMT sampleMMT)
		{
			DbCommand command = db.GetStoredProcCommand("InsertSampleMMT");
			// SampleID is added as an input with no null check, unlike the optional fields that
			// follow.
			db.AddInParameter(command, "sampleID", DbType.Int64, sampleMMT.SampleID);
			if (sampleMMT.MoistureContent == null) {
				db.AddInParameter(command, "moistureContent", DbType.String);
			} else {
				db.AddInParameter(command, "moistureContent", DbType.String, sampleMMT.MoistureContent);
			}
			if (sampleMMT.PackageStatus == null) {
				db.AddInParameter(command, "packageStatus", DbType.String);
			} else {
				db.AddInParameter(command, "packageStatus", DbType.String, sampleMMT.PackageStatus);
			}
			if (sampleMMT.Weight == null) {
				db.AddInParameter(command, "weight", DbType.String);
			} else {
				db.AddInParameter(command, "weight", DbType.String, sampleMMT.Weight);
			}
			if (sampleMMT.WeightUnitID == null) {
				db.AddInParameter(command, "weightUnitID", DbType.Int32);
			} else {
				db.AddInParameter(command, "weightUnitID", DbType.Int32, sampleMMT.WeightUnitID);
			}
			if (sampleMMT.Flags == null) {
				db.AddInParameter(command, "flags", DbType.Int64);
			} else {
				db.AddInParameter(command, "flags", DbType.Int64, sampleMMT.Flags);
			}
			if (sampleMMT.CreatedOn == null) {
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			} else {
				db.AddInParameter(command, "createdOn", DbType.DateTime, sampleMMT.CreatedOn);
			}
			if (sampleMMT.CreatedBy == null) {
				db.AddInParameter(command, "createdBy", DbType.String);
			} else {
				db.AddInParameter(command, "createdBy", DbType.String, sampleMMT.CreatedBy);
			}
			if (sampleMMT.LastUpdatedOn == null) {
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			} else {
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, sampleMMT.LastUpdatedOn);
			}
			if (sampleMMT.LastUpdatedBy == null) {
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			} else {
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, sampleMMT.LastUpdatedBy);
			}
			if (sampleMMT.SampleComment == null)
			{
				db.AddInParameter(command, "sampleComment", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "sampleComment", DbType.String, sampleMMT.SampleComment);
			}

			// Add package comment
			if (sampleMMT.PackageComment == null)
			{
				db.AddInParameter(command, "packageComment", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "packageComment", DbType.String, sampleMMT.PackageComment);
			}

			// Accreditation is added with its value as it stands, without the null branch used for
			// the other text fields.
			db.AddInParameter(command, "accreditation", DbType.String, sampleMMT.Accreditation);
			return command;
		}

		/// <summary>
		/// Reads the SampleID parameter's value back from the command and stores it on the entity,
		/// so it only yields a real ID once the command has run. The direct cast to long throws if
		/// the value is database null or of another type.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, SampleMMT sampleMMT)
		{
			long newId = (long)db.GetParameterValue(command, "SampleID");
			sampleMMT.SampleID = newId;
		}

		#region IDbToBusinessEntityNameMapper methods

		/// <summary>
		/// Names must match exactly, case included. For example, sampleID maps to SampleID, but
		/// SampleID itself is not listed and throws ArgumentException. Used when a validation error
		/// names the parameter that failed.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter) {
				case "sampleID":
					return "SampleID";
				case "moistureContent":
					return "MoistureContent";
				case "packageStatus":
					return "PackageStatus";
				case "weight":
					return "Weight";
				case "weightUnitID":
					return "WeightUnitID";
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
				case "accreditation":
					return "Accreditation";
				case "sampleComment":
					return "SampleComment";
				case "packageComment":
					return "PackageComment";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}

}
