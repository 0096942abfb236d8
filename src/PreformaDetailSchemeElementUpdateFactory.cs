/*
 * Builds the UpdatePreformaDetailSchemeElement stored procedure command from one
 * PreformaDetailSchemeElement, and maps each parameter name back to its property name.
 * ConstructUpdateCommand always adds the three ID parameters with values. For each other optional
 * field it adds the parameter either with the field's value or without one, depending on whether
 * the field is set. MapDbParameterToBusinessEntityProperty is the reverse lookup required by
 * IDbToBusinessEntityNameMapper and covers all twenty-four parameters added by the command.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implements both the update factory and the name mapper, so a single instance builds update
	/// commands and resolves their parameter names.
	/// </summary>
	internal class PreformaDetailSchemeElementUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<PreformaDetailSchemeElement>
	{
		
		/// <summary>
		/// Returns an unexecuted command with twenty-four input parameters. The caller runs it.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, PreformaDetailSchemeElement preformaDetailSchemeElement)
		{
			DbCommand dbCommand;
			
			dbCommand = db.GetStoredProcCommand("UpdatePreformaDetailSchemeElement");

			// The three ID values are passed directly, without a null check.
			db.AddInParameter(dbCommand, "preformaDetailSchemeElementID", DbType.Int32, preformaDetailSchemeElement.PreformaDetailSchemeElementID);
			db.AddInParameter(dbCommand, "schemeID", DbType.Int32, preformaDetailSchemeElement.SchemeID);
			db.AddInParameter(dbCommand, "preformedheaderID", DbType.Int32, preformaDetailSchemeElement.PreformedheaderID);
			
			// Reference-typed fields are tested against null. When the field is null, the
			// three-argument AddInParameter overload adds the parameter with a name and type but
			// no value. When it is set, the four-argument overload supplies the value.
			if (preformaDetailSchemeElement.SpecType == null)
			{
				db.AddInParameter(dbCommand, "specType", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "specType", DbType.String, preformaDetailSchemeElement.SpecType);
			}
			
			if (preformaDetailSchemeElement.ElementSymbol == null)
			{
				db.AddInParameter(dbCommand, "elementSymbol", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "elementSymbol", DbType.String, preformaDetailSchemeElement.ElementSymbol);
			}
			
			// DetectionLimit and ResultIncrement are sent as strings.
			if (preformaDetailSchemeElement.DetectionLimit == null)
			{
				db.AddInParameter(dbCommand, "detectionLimit", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "detectionLimit", DbType.String, preformaDetailSchemeElement.DetectionLimit);
			}
			
			if (preformaDetailSchemeElement.ResultIncrement == null)
			{
				db.AddInParameter(dbCommand, "resultIncrement", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "resultIncrement", DbType.String, preformaDetailSchemeElement.ResultIncrement);
			}
			
			// Nullable value-type fields are checked with HasValue instead of null. For example,
			// SignificantFigure = 3 goes in as 3, while an empty SignificantFigure adds the
			// parameter without a value.
			if (!preformaDetailSchemeElement.SignificantFigure.HasValue)
			{
				db.AddInParameter(dbCommand, "significantFigure", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "significantFigure", DbType.Int32, preformaDetailSchemeElement.SignificantFigure);
			}
			
			if (!preformaDetailSchemeElement.UnitID.HasValue)
			{
				db.AddInParameter(dbCommand, "unitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "unitID", DbType.Int32, preformaDetailSchemeElement.UnitID);
			}
			
			if (preformaDetailSchemeElement.ReportedName == null)
			{
				db.AddInParameter(dbCommand, "reportedName", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "reportedName", DbType.String, preformaDetailSchemeElement.ReportedName);
			}
			
			// Reported is the only non-ID field added directly, without either form of check.
			db.AddInParameter(dbCommand, "reported", DbType.Boolean, preformaDetailSchemeElement.Reported);
			
			if (!preformaDetailSchemeElement.RepUnitID.HasValue)
			{
				db.AddInParameter(dbCommand, "repUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "repUnitID", DbType.Int32, preformaDetailSchemeElement.RepUnitID);
			}
			
			if (preformaDetailSchemeElement.DisplayFormat == null)
			{
				db.AddInParameter(dbCommand, "displayFormat", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "displayFormat", DbType.String, preformaDetailSchemeElement.DisplayFormat);
			}
			
			if (preformaDetailSchemeElement.ReportedFormat == null)
			{
				db.AddInParameter(dbCommand, "reportedFormat", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "reportedFormat", DbType.String, preformaDetailSchemeElement.ReportedFormat);
			}
			
			// The four detection-limit fields (MinDL, MinDLDisplay, MaxDL, MaxDLDisplay) are sent
			// as strings, using the same null-or-value pattern.
			if (preformaDetailSchemeElement.MinDL == null)
			{
				db.AddInParameter(dbCommand, "minDL", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "minDL", DbType.String, preformaDetailSchemeElement.MinDL);
			}
			
			if (preformaDetailSchemeElement.MinDLDisplay == null)
			{
				db.AddInParameter(dbCommand, "minDLDisplay", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "minDLDisplay", DbType.String, preformaDetailSchemeElement.MinDLDisplay);
			}
			
			if (preformaDetailSchemeElement.MaxDL == null)
			{
				db.AddInParameter(dbCommand, "maxDL", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "maxDL", DbType.String, preformaDetailSchemeElement.MaxDL);
			}
			
			if (preformaDetailSchemeElement.MaxDLDisplay == null)
			{
				db.AddInParameter(dbCommand, "maxDLDisplay", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "maxDLDisplay", DbType.String, preformaDetailSchemeElement.MaxDLDisplay);
			}
			
			// IsRemoved and Flags are nullable value types, so they are tested with HasValue.
			if (!preformaDetailSchemeElement.IsRemoved.HasValue)
			{
				db.AddInParameter(dbCommand, "isRemoved", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "isRemoved", DbType.Boolean, preformaDetailSchemeElement.IsRemoved);
			}
			
			if (!preformaDetailSchemeElement.Flags.HasValue)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, preformaDetailSchemeElement.Flags);
			}
			
			// The audit fields (created and modified, on and by) are always added. When empty they
			// have no value, so the command does not by itself decide whether they change.
			if (!preformaDetailSchemeElement.CreatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, preformaDetailSchemeElement.CreatedOn);
			}
			
			if (preformaDetailSchemeElement.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, preformaDetailSchemeElement.CreatedBy);
			}
			
			if (!preformaDetailSchemeElement.ModifiedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "modifiedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "modifiedOn", DbType.DateTime, preformaDetailSchemeElement.ModifiedOn);
			}
			
			if (preformaDetailSchemeElement.ModifiedBy == null)
			{
				db.AddInParameter(dbCommand, "modifiedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "modifiedBy", DbType.String, preformaDetailSchemeElement.ModifiedBy);
			}
			
			return dbCommand;
		}

		#region IDbToBusinessEntityNameMapper members

		/// <summary>
		/// Map the given parameter name to its corresponding BusinessEntity property name.
		/// </summary>
		/// <param name="dbParameter">The DB parameter name.</param>
		/// <returns>The mapped BusinessEntity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Keys are the exact parameter names used above, and the match is case-sensitive.
			switch (dbParameter)
			{
				case "preformaDetailSchemeElementID":
					return "PreformaDetailSchemeElementID";
				case "schemeID":
					return "SchemeID";
				case "preformedheaderID":
					return "PreformedheaderID";
				case "specType":
					return "SpecType";
				case "elementSymbol":
					return "ElementSymbol";
				case "detectionLimit":
					return "DetectionLimit";
				case "resultIncrement":
					return "ResultIncrement";
				case "significantFigure":
					return "SignificantFigure";
				case "unitID":
					return "UnitID";
				case "reportedName":
					return "ReportedName";
				case "repUnitID":
					return "RepUnitID";
				case "displayFormat":
					return "DisplayFormat";
				case "reportedFormat":
					return "ReportedFormat";
				case "minDL":
					return "MinDL";
				case "minDLDisplay":
					return "MinDLDisplay";
				case "maxDL":
					return "MaxDL";
				case "maxDLDisplay":
					return "MaxDLDisplay";
				case "isRemoved":
					return "IsRemoved";
				case "flags":
					return "Flags";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "modifiedOn":
					return "ModifiedOn";
				case "modifiedBy":
					return "ModifiedBy";
				// The position of a case in the switch does not matter. Reported comes last here
				// even though it is added in the middle of the command.
				case "reported":
					return "Reported";
				default:
					// Any unmatched name throws ArgumentException with the shared resource message
					// and the name as the parameter name.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
		
	}
}
