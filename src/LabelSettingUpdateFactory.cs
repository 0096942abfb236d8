/*
 * Builds the UpdateLabelSetting stored procedure call from a LabelSetting and maps its parameter
 * names back to entity property names. That mapping lets validation errors name the right field.
 * The five ID parameters always get a value. Each remaining nullable field uses the overload
 * without a value when it is null.
 */
using System;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;        
                using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implementation of LabelSettingUpdateFactory.
	/// </summary>
	internal class LabelSettingUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<LabelSetting>
	{
		/// <summary>
		/// Public constructor LabelSettingUpdateFactory.
		/// </summary>
		public LabelSettingUpdateFactory() { }

		/// <summary>
		/// Build UpdateLabelSetting procedure
		/// </summary>
        public DbCommand ConstructUpdateCommand(Database db, LabelSetting labelSetting)
        {
			// Parameters are matched by name, so each name here must match the procedure's
			// parameter and a case in the mapper.
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateLabelSetting");

			// The ID fields are passed straight through with no null check, unlike the fields
			// below.
			db.AddInParameter(dbCommand, "labelSettingID", System.Data.DbType.Int32, labelSetting.LabelSettingID);
			db.AddInParameter(dbCommand, "locationID", System.Data.DbType.Int32, labelSetting.LocationID);
			db.AddInParameter(dbCommand, "workTypeID", System.Data.DbType.Int32, labelSetting.WorkTypeID);
			db.AddInParameter(dbCommand, "labelTypeID", System.Data.DbType.Int32, labelSetting.LabelTypeID);
			db.AddInParameter(dbCommand, "reportTemplateID", System.Data.DbType.Int32, labelSetting.ReportTemplateID);
			// When the description is null, the overload without a value is used instead of
			// passing null as the value.
			if (labelSetting.LabelSettingDescription == null)
			{
				db.AddInParameter(dbCommand, "labelSettingDescription", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "labelSettingDescription", System.Data.DbType.String, labelSetting.LabelSettingDescription);
			}
			// DefaulLabelQty is tested against null, so it is a nullable property, and it goes in
			// as Int32.
			if (labelSetting.DefaulLabelQty == null)
			{
				db.AddInParameter(dbCommand, "defaulLabelQty", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "defaulLabelQty", System.Data.DbType.Int32, labelSetting.DefaulLabelQty);
			}
			if (labelSetting.Active == null)
			{
				db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, labelSetting.Active);
			}
			if (labelSetting.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, labelSetting.Flags);
			}
			if (labelSetting.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, labelSetting.CreatedOn);
			}
			if (labelSetting.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, labelSetting.CreatedBy);
			}
			if (labelSetting.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, labelSetting.LastUpdatedOn);
			}
			if (labelSetting.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, labelSetting.LastUpdatedBy);
			}
			// Height and width are sent to the procedure.
			if (labelSetting.Height == null)
			{
				// Height and Width are sent as Double, so the procedure has to declare them with a
				// matching floating-point type.
				db.AddInParameter(dbCommand, "height", System.Data.DbType.Double);
			}
			else
			{
				db.AddInParameter(dbCommand, "height", System.Data.DbType.Double, labelSetting.Height);
			}
			if (labelSetting.Width == null)
			{
				db.AddInParameter(dbCommand, "width", System.Data.DbType.Double);
			}
			else
			{
				db.AddInParameter(dbCommand, "width", System.Data.DbType.Double, labelSetting.Width);
			}			
			return dbCommand;
        }

		/// <summary>
		/// Maps a DB parameter to business entity's field.
		/// </summary>
		/// <param name="dbParameter">Database fieldname.</param>
		/// <returns>Businenss Entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The fifteen cases match the fifteen parameters built above, one to one. For example,
			// "defaulLabelQty" returns "DefaulLabelQty" and "width" returns "Width".
			switch (dbParameter)
			{
						case "labelSettingID":
				return "LabelSettingID";
			case "locationID":
				return "LocationID";
			case "workTypeID":
				return "WorkTypeID";
			case "labelTypeID":
				return "LabelTypeID";
			case "reportTemplateID":
				return "ReportTemplateID";
			case "labelSettingDescription":
				return "LabelSettingDescription";
			case "defaulLabelQty":
				return "DefaulLabelQty";
			case "active":
				return "Active";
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
			case "height":
				return "Height";
			case "width":
				return "Width";

				// An unknown name throws an ArgumentException whose parameter name is that name,
				// so a procedure error naming a parameter not listed above cannot become a
				// field-level validation error.
				default:
					throw new ArgumentException(string.Format(
						System.Globalization.CultureInfo.CurrentCulture,
						GenericResources.InvalidParameterName),
						dbParameter);
			}
		}
	}
}
