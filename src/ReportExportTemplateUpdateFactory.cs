/*
 * Builds the UpdateReportExportTemplate stored-procedure command from a ReportExportTemplate.
 * ConstructUpdateCommand adds one input parameter per property. A missing reference or nullable
 * value is added without a value, while the two plain ints are always passed, and the template ID
 * is added last. MapDbParameterToBusinessEntityProperty maps each of the thirteen parameter names
 * to its property, for example "flags" to "Flags".
 */
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace Bravenor.LIMS.DAL.DataAccess
{
	internal class ReportExportTemplateUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.ReportExportTemplate>
	{
		public ReportExportTemplateUpdateFactory()
		{
		}

		/// <summary>
		/// Builds the command but does not run it. domainObj must not be null, since its properties
		/// are read without a check.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.ReportExportTemplate domainObj)
		{
			DbCommand theCommand = db.GetStoredProcCommand("UpdateReportExportTemplate");
			// For each nullable property, the null branch calls the overload that takes no value.
			// The parameter is therefore still created, and the procedure always receives the full
			// set of names rather than missing one.
			if ((domainObj.ReportExportTemplateName == null))
			{
				db.AddInParameter(theCommand, "reportExportTemplateName", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(theCommand, "reportExportTemplateName", System.Data.DbType.String, domainObj.ReportExportTemplateName);
			}
			if ((domainObj.ReportExportTemplateDescription == null))
			{
				db.AddInParameter(theCommand, "reportExportTemplateDescription", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(theCommand, "reportExportTemplateDescription", System.Data.DbType.String, domainObj.ReportExportTemplateDescription);
			}
			// ReportExportTemplateTypeID and LocationID are added without a null check, so
			// whatever value the object holds is always sent.
			db.AddInParameter(theCommand, "reportExportTemplateTypeID", System.Data.DbType.Int32, domainObj.ReportExportTemplateTypeID);
			db.AddInParameter(theCommand, "locationID", System.Data.DbType.Int32, domainObj.LocationID);
			if ((domainObj.FileType == null))
			{
				db.AddInParameter(theCommand, "fileType", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(theCommand, "fileType", System.Data.DbType.String, domainObj.FileType);
			}
			if ((domainObj.SchemaXML == null))
			{
				db.AddInParameter(theCommand, "schemaXML", System.Data.DbType.Xml);
			}
			else
			{
				db.AddInParameter(theCommand, "schemaXML", System.Data.DbType.Xml, domainObj.SchemaXML);
			}
			if ((domainObj.TemplateFile == null))
			{
				db.AddInParameter(theCommand, "templateFile", System.Data.DbType.Binary);
			}
			else
			{
				// TemplateFile uses the long AddParameter overload to set the size to -1, which
				// ADO.NET treats as unbounded binary, so the file is not cut to a default length.
				// The parameter is also marked nullable, with zero precision and scale, no source
				// column and the default row version.
				db.AddParameter(theCommand, "templateFile", System.Data.DbType.Binary, -1, ParameterDirection.Input, true, 0, 0, null, System.Data.DataRowVersion.Default, domainObj.TemplateFile);
			}
			// The nullable dates and Flags are tested with HasValue. When a value is present, the
			// nullable itself is passed, and boxing turns it into its underlying value.
			if ((domainObj.LastUpdatedOn.HasValue == false))
			{
				db.AddInParameter(theCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(theCommand, "lastUpdatedOn", System.Data.DbType.DateTime, domainObj.LastUpdatedOn);
			}
			if ((domainObj.LastUpdatedBy == null))
			{
				db.AddInParameter(theCommand, "lastUpdatedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(theCommand, "lastUpdatedBy", System.Data.DbType.String, domainObj.LastUpdatedBy);
			}
			if ((domainObj.CreatedOn.HasValue == false))
			{
				db.AddInParameter(theCommand, "createdOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(theCommand, "createdOn", System.Data.DbType.DateTime, domainObj.CreatedOn);
			}
			if ((domainObj.CreatedBy == null))
			{
				db.AddInParameter(theCommand, "createdBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(theCommand, "createdBy", System.Data.DbType.String, domainObj.CreatedBy);
			}
			if ((domainObj.Flags.HasValue == false))
			{
				db.AddInParameter(theCommand, "flags", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(theCommand, "flags", System.Data.DbType.Int32, domainObj.Flags);
			}
			// The ID parameter has no null branch and is added after all the value parameters.
			db.AddInParameter(theCommand, "reportExportTemplateID", System.Data.DbType.Int32, domainObj.ReportExportTemplateID);
			return theCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// There is one case for each of the thirteen parameters ConstructUpdateCommand adds.
			// Each case maps a camel-case parameter name to the Pascal-case property name.
			switch (dbParameter)
			{
				case "reportExportTemplateID":
					return "ReportExportTemplateID";
				case "reportExportTemplateName":
					return "ReportExportTemplateName";
				case "reportExportTemplateDescription":
					return "ReportExportTemplateDescription";
				case "reportExportTemplateTypeID":
					return "ReportExportTemplateTypeID";
				case "locationID":
					return "LocationID";
				case "fileType":
					return "FileType";
				case "schemaXML":
					return "SchemaXML";
				case "templateFile":
					return "TemplateFile";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "flags":
					return "Flags";
				default:
					// An unknown name throws an ArgumentException. Its message is the
					// InvalidParameterName resource text, and its parameter name is the
					// unrecognised name.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

			}

		}
	}
}
