/*
 * Builds an UpdateReportTemplate stored-procedure call from a ReportTemplate, with one input
 * parameter for each of its thirteen properties. A property that can be null is tested first: when
 * null, its parameter is added by the overload that takes no value, and otherwise the value is
 * passed. LocationID, MaxTubeNumber and ReportTemplateID are passed directly without a test. The
 * mapper translates each of the same thirteen parameter names back to its property name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ReportTemplateUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ReportTemplate>
	{
		#region Public Methods

		public ReportTemplateUpdateFactory()
        {
             
        }

		public DbCommand ConstructUpdateCommand(Database db, ReportTemplate reportTemplate)
        {
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateReportTemplate");
			
                
			// The comparison to null shows that Active can be null. For a null property, the
			// three-argument overload adds the parameter with only its name and type, so the
			// parameter is present in every case.
			if(reportTemplate.Active == null)
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean, reportTemplate.Active);
			}

			if(reportTemplate.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, reportTemplate.CreatedBy);
			}

			// CreatedOn and LastUpdatedOn are compared to null too, so they can hold no value and
			// then go out as parameters with no value supplied.
			if(reportTemplate.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, reportTemplate.CreatedOn);
			}

			if(reportTemplate.Description == null)
			{
				db.AddInParameter(dbCommand, "description", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "description", DbType.String, reportTemplate.Description);
			}

			// Flags is passed as a single Int32 when present.
			if(reportTemplate.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, reportTemplate.Flags);
			}

			if(reportTemplate.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, reportTemplate.LastUpdatedBy);
			}

			if(reportTemplate.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, reportTemplate.LastUpdatedOn);
			}

				// LocationID has no null test, so its value is always passed as an Int32.
				db.AddInParameter(dbCommand, "locationID", DbType.Int32, reportTemplate.LocationID);

			if(reportTemplate.ReportFormat == null)
			{
				db.AddInParameter(dbCommand, "reportFormat", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "reportFormat", DbType.String, reportTemplate.ReportFormat);
			}

				db.AddInParameter(dbCommand, "maxTubeNumber", DbType.Int32, reportTemplate.MaxTubeNumber);

				// ReportTemplateID and MaxTubeNumber are always passed with values. HtmlTemplate
				// and SqlQuery, like the other text properties, fall back to the value-less
				// overload when they are null.
				db.AddInParameter(dbCommand, "reportTemplateID", DbType.Int32, reportTemplate.ReportTemplateID);
				if(reportTemplate.HtmlTemplate == null)
				{
					db.AddInParameter(dbCommand, "htmlTemplate", DbType.String);
				}
				else
				{
					db.AddInParameter(dbCommand, "htmlTemplate", DbType.String, reportTemplate.HtmlTemplate);
				}

			if(reportTemplate.SqlQuery == null)
			{
				db.AddInParameter(dbCommand, "sqlQuery", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "sqlQuery", DbType.String, reportTemplate.SqlQuery);
			}

			return dbCommand;
		}

		/// <summary>
		/// Covers exactly the thirteen names added in ConstructUpdateCommand. A new parameter added
		/// there needs a case here, or it reaches the default branch and throws.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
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

				case "reportTemplateID":
					return "ReportTemplateID";

				case "maxTubeNumber":
					return "MaxTubeNumber";

				case "htmlTemplate":
					return "HtmlTemplate";

				case "sqlQuery":
					return "SqlQuery";

				default:
					// The formatted resource text becomes the exception message, and the unknown
					// name is passed separately as the argument's parameter name rather than
					// inserted into the message.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
			}
		}
        #endregion
	}
}
