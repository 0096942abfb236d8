using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Defines methods used to create commands used to insert ReportTemplate objects in a database.
	/// <seealso cref="IInsertFactory"/>
	/// </summary>
	/// <remarks>This class is internal.  You would not use this class from code outside of its assembly.</remarks>
	internal sealed class ReportTemplateInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ReportTemplate>
	{
		#region IInsertFactory Members

		/// <summary>
		/// Constructs the actual <see cref="DbCommand"/> that calls the database.
		/// </summary>
		/// <param name="db">The <see cref="Database"/> the command operates against.</param>
		/// <param name="reportTemplate">The <see cref="ReportTemplate"/> being saved.</param>
		/// <returns>A <see cref="DbCommand"/> with all the parameter set.</returns>
		public DbCommand ConstructInsertCommand(Database db, ReportTemplate reportTemplate)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("InsertReportTemplate");
			// When a value is null, the parameter is added without a value, leaving how the
			// database sees it to the library's default.
			if (reportTemplate.Active == null)
				db.AddInParameter(dbCommand, "active", DbType.Boolean);
			else
				db.AddInParameter(dbCommand, "active", DbType.Boolean, reportTemplate.Active);
			if (reportTemplate.CreatedBy == null)
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "createdBy", DbType.String, reportTemplate.CreatedBy);
			if (reportTemplate.CreatedOn == null)
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, reportTemplate.CreatedOn);
			if (reportTemplate.Description == null)
				db.AddInParameter(dbCommand, "description", DbType.String);
			else
				db.AddInParameter(dbCommand, "description", DbType.String, reportTemplate.Description);
			if (reportTemplate.Flags == null)
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "flags", DbType.Int32, reportTemplate.Flags);
			if (reportTemplate.LastUpdatedBy == null)
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, reportTemplate.LastUpdatedBy);
			if (reportTemplate.LastUpdatedOn == null)
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, reportTemplate.LastUpdatedOn);
			// LocationID is always sent with its value and never takes the null branch used for
			// the other fields.
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, reportTemplate.LocationID);
			if (reportTemplate.ReportFormat == null)
				db.AddInParameter(dbCommand, "reportFormat", DbType.String);
			else
				db.AddInParameter(dbCommand, "reportFormat", DbType.String, reportTemplate.ReportFormat);
			//MaxTubeNumber
			db.AddInParameter(dbCommand, "maxTubeNumber", DbType.Int32, reportTemplate.MaxTubeNumber);

			if (reportTemplate.HtmlTemplate == null)
				db.AddInParameter(dbCommand, "htmlTemplate", DbType.String);
			else
				db.AddInParameter(dbCommand, "htmlTemplate", DbType.String, reportTemplate.HtmlTemplate);

			// HtmlTemplate and SqlQuery can be sent without a value.
			if (reportTemplate.SqlQuery == null)
				db.AddInParameter(dbCommand, "sqlQuery", DbType.String);
			else
				db.AddInParameter(dbCommand, "sqlQuery", DbType.String, reportTemplate.SqlQuery);


			// Declared as an output parameter so the procedure can return the new ID; the value
			// passed here is the current ID of the object.
			db.AddOutParameter(dbCommand, "reportTemplateID", DbType.Int32, reportTemplate.ReportTemplateID);

			// Return the database command.
			return dbCommand;
		}

		/// <summary>
		/// Sets the new ReportTemplateID.
		/// </summary>
		/// <param name="db">The <see cref="Database"/> the command operates against.</param>
		/// <param name="command">The command that was used.</param>
		/// <param name="reportTemplate">The <see cref="ReportTemplate"/> used as the basis for the insert.</param>
		public void SetNewID(Database db, DbCommand command, ReportTemplate reportTemplate)
		{
			// The cast assumes the procedure set the output; a database null would make this cast
			// throw.
			int reportTemplateID = (int)db.GetParameterValue(command, "reportTemplateID");
			reportTemplate.ReportTemplateID = reportTemplateID;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps the name of the database parameter to the name of the equivalent business entity property.
		/// </summary>
		/// <param name="dbParameter"></param>
		/// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Covers every input parameter.
			switch (dbParameter)
			{
				case "active":
					return "Active";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "description":
					return "Description";
				case "flags":
					return "Flags";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "reportFormat":
					return "ReportFormat";
				case "maxTubeNumber":
					return "MaxTubeNumber";
				case "htmlTemplate":
					return "HtmlTemplate";
				case "sqlQuery":
					return "SqlQuery";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
