/*
 * Turns a Scheme into a command for the UpdateScheme stored procedure and maps that procedure's
 * parameter names back to Scheme property names. The command carries every Scheme field as an
 * input parameter, including schemeID. Unlike the insert path, there is no output parameter and
 * nothing is read back. SchemeRepository.Save hands the same instance to the inherited update call
 * and, on a SqlException, to HandleSqlException. A validation error naming a parameter can then be
 * reported against the matching property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class SchemeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Scheme>
	{
	    public SchemeUpdateFactory()
		{
		}
		/// <summary>
		/// A field that is null gets its parameter added without a value; otherwise its value is
		/// added. A Scheme with HTV 40 and HTVUnit null sends htv = 40 and an htvUnit parameter
		/// with no value. The parameter names are the same as in the insert command.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, Scheme scheme)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateScheme");
			
			if (!scheme.Active.HasValue)
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean, scheme.Active);
			}
			
			// CreatedBy is a reference type, so a null test takes the place of the HasValue test
			// used for nullable value fields.
			if (scheme.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, scheme.CreatedBy);
			}
			
			if (!scheme.CreatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, scheme.CreatedOn);
			}
			
			if (scheme.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, scheme.LastUpdatedBy);
			}
			
			// No timestamp is generated here. Whatever LastUpdatedOn the Scheme holds, or none, is
			// sent.
			if (!scheme.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, scheme.LastUpdatedOn);
			}
			
			// LocationID is sent without a null check, so its current value always reaches the
			// procedure.
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, scheme.LocationID);


			// schemeID goes in as a plain input with no null check, instead of the output
			// parameter used when inserting. The procedure receives the Scheme's current ID.
			db.AddInParameter(dbCommand, "schemeID", DbType.Int32, scheme.SchemeID);
			if (scheme.SchemeName == null)
			{
				db.AddInParameter(dbCommand, "schemeName", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "schemeName", DbType.String, scheme.SchemeName);
			}
			
			if (!scheme.Flags.HasValue)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, scheme.Flags);
			}
			
			if (!scheme.ParentID.HasValue)
			{
				db.AddInParameter(dbCommand, "parentID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "parentID", DbType.Int32, scheme.ParentID);
			}
			
			if (!scheme.Variation.HasValue)
			{
				db.AddInParameter(dbCommand, "variation", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "variation", DbType.Int32, scheme.Variation);
			}
			
			if (scheme.DigestCode == null)
			{
				db.AddInParameter(dbCommand, "digestCode", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "digestCode", DbType.String, scheme.DigestCode);
			}
			
			if (scheme.CostCode == null)
			{
				db.AddInParameter(dbCommand, "costCode", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "costCode", DbType.String, scheme.CostCode);
			}
			
			if (scheme.LabelAbbr == null)
			{
				db.AddInParameter(dbCommand, "labelAbbr", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "labelAbbr", DbType.String, scheme.LabelAbbr);
			}
			
			if (!scheme.CostItemID.HasValue)
			{
				db.AddInParameter(dbCommand, "costItemID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "costItemID", DbType.Int32, scheme.CostItemID);
			}
			
			if (scheme.StandardRevNo == null)
			{
				db.AddInParameter(dbCommand, "standardRevNo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "standardRevNo", DbType.String, scheme.StandardRevNo);
			}
			
			if (scheme.VersionNo == null)
			{
				db.AddInParameter(dbCommand, "versionNo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "versionNo", DbType.String, scheme.VersionNo);
			}
			
			if (scheme.VersionStatus == null)
			{
				db.AddInParameter(dbCommand, "versionStatus", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "versionStatus", DbType.String, scheme.VersionStatus);
			}
			
			if (!scheme.ETV.HasValue)
			{
				db.AddInParameter(dbCommand, "etv", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "etv", DbType.Int32, scheme.ETV);
			}
			
			if (scheme.ETVUnit == null)
			{
				db.AddInParameter(dbCommand, "etvUnit", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "etvUnit", DbType.String, scheme.ETVUnit);
			}
			
			if (!scheme.HTV.HasValue)
			{
				db.AddInParameter(dbCommand, "htv", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "htv", DbType.Int32, scheme.HTV);
			}
			
			if (scheme.HTVUnit == null)
			{
				db.AddInParameter(dbCommand, "htvUnit", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "htvUnit", DbType.String, scheme.HTVUnit);
			}
			
			if (!scheme.LabSectionID.HasValue)
			{
				db.AddInParameter(dbCommand, "labSectionID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "labSectionID", DbType.Int32, scheme.LabSectionID);
			}
			
			if (scheme.SchemeDescription == null)
			{
				db.AddInParameter(dbCommand, "schemeDescription", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "schemeDescription", DbType.String, scheme.SchemeDescription);
			}
			
			if (scheme.ReportedName == null)
			{
				db.AddInParameter(dbCommand, "reportedName", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "reportedName", DbType.String, scheme.ReportedName);
			}
			
			// ExternalSystemID keeps its capitalised spelling as the parameter name, and the
			// mapper's case uses the identical text.
			if (scheme.ExternalSystemID == null)
			{
				db.AddInParameter(dbCommand, "ExternalSystemID", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "ExternalSystemID", DbType.String, scheme.ExternalSystemID);
			}
			
			return dbCommand;
		}
        /// <summary>
        /// Matching is exact and case-sensitive, so the keys must track the parameter names above;
        /// for example, labSectionID returns LabSectionID. schemeID is listed here as well and maps
        /// to SchemeID.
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
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "schemeID":
					return "SchemeID";
				case "schemeName":
					return "SchemeName";
				case "flags":
					return "Flags";
				case "parentID":
					return "ParentID";
				case "variation":
					return "Variation";
				case "digestCode":
					return "DigestCode";
				case "costCode":
					return "CostCode";
				case "labelAbbr":
					return "LabelAbbr";
				case "costItemID":
					return "CostItemID";
				case "standardRevNo":
					return "StandardRevNo";
				case "versionNo":
					return "VersionNo";
				case "versionStatus":
					return "VersionStatus";
				case "etv":
					return "ETV";
				case "etvUnit":
					return "ETVUnit";
				case "htv":
					return "HTV";
				case "htvUnit":
					return "HTVUnit";
				case "labSectionID":
					return "LabSectionID";
				case "schemeDescription":
					return "SchemeDescription";
				case "reportedName":
					return "ReportedName";
				case "ExternalSystemID":
					return "ExternalSystemID";
				default:
					// Any other name, such as a misspelt or differently cased one, throws
					// ArgumentException with the unmatched text as ParamName and the formatted
					// resource string as the message. Inside HandleSqlException, this
					// ArgumentException escapes before the validation exception is constructed.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
