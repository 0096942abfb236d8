/*
 * Turns a SampleMMT into an UpdateSampleMMT stored procedure command, and maps the procedure's
 * parameter names to property names for the repository's error handling. Each nullable field is
 * added with only its type when null and with its value otherwise. The parameter set therefore
 * does not change with the data.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using System.Data;
	using System.Globalization;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	internal class SampleMMTUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SampleMMT>
	{
		/// <summary>
		/// Builds the same named parameters as the insert factory, but adds accreditation before
		/// the two comments rather than after. The creation fields are sent too, so an update
		/// carries whatever CreatedOn and CreatedBy the entity holds.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, SampleMMT sampleMMT)
		{
			DbCommand command = db.GetStoredProcCommand("UpdateSampleMMT");
			// sampleID is added without a null check, unlike the optional fields that follow.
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
			// Accreditation is passed as it stands, without the null branch the other text fields
			// use.
			db.AddInParameter(command, "accreditation", DbType.String, sampleMMT.Accreditation);

			if (sampleMMT.SampleComment == null)
			{
				db.AddInParameter(command, "sampleComment", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "sampleComment", DbType.String, sampleMMT.SampleComment);
			}
			if (sampleMMT.PackageComment == null)
			{
				db.AddInParameter(command, "packageComment", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "packageComment", DbType.String, sampleMMT.PackageComment);
			}

			return command;
		}

		#region IDbToBusinessEntityNameMapper methods

		/// <summary>
		/// Matching against the parameter names added above is exact and case-sensitive. Any other
		/// name, including a differently cased one, throws ArgumentException carrying the resource
		/// message and the name.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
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
