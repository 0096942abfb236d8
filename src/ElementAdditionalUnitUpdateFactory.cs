/*
 * Builds the stored-procedure command that updates an existing ElementAdditionalUnit row from an
 * entity's current values, and maps procedure parameter names back to entity property names for
 * error reporting. The key is sent as an input parameter to pick out the row. Every other property
 * is sent the same way the insert command sends it, with null properties declared but given no
 * value. No output parameter is registered, so nothing is copied back onto the entity after the
 * update.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ElementAdditionalUnitUpdateFactory :
		IDbToBusinessEntityNameMapper,
		IUpdateFactory<ElementAdditionalUnit>
	{
		/// <summary>
		/// Returns the command without running it; the caller runs it. The entity is only read
		/// here, never modified.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, ElementAdditionalUnit elementAdditionalUnit)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateElementAdditionalUnit");

			// The key is sent unconditionally and identifies the row to update. It is the only
			// parameter here that the insert command does not send as input.
			db.AddInParameter(dbCommand, "elementAdditionalUnitID", DbType.Int32, elementAdditionalUnit.ElementAdditionalUnitID);

			// For each nullable property, a null value still declares the typed parameter, just
			// without a value, so the procedure receives the full parameter set on every call.
			if (elementAdditionalUnit.BelongsTo == null)
			{
				db.AddInParameter(dbCommand, "belongsTo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "belongsTo", DbType.String, elementAdditionalUnit.BelongsTo);

			}

			if (elementAdditionalUnit.RecordID == null)
			{
				db.AddInParameter(dbCommand, "recordID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(dbCommand, "recordID", DbType.Int64, elementAdditionalUnit.RecordID);

			}

			// Like the key, UnitID is passed unconditionally.
			db.AddInParameter(dbCommand, "unitID", DbType.Int32, elementAdditionalUnit.UnitID);

			if (elementAdditionalUnit.DisplayFormat == null)
			{
				db.AddInParameter(dbCommand, "displayFormat", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "displayFormat", DbType.String, elementAdditionalUnit.DisplayFormat);

			}

			if (elementAdditionalUnit.MinDL == null)
			{
				db.AddInParameter(dbCommand, "minDL", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "minDL", DbType.String, elementAdditionalUnit.MinDL);

			}

			if (elementAdditionalUnit.MinDLDisplay == null)
			{
				db.AddInParameter(dbCommand, "minDLDisplay", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "minDLDisplay", DbType.String, elementAdditionalUnit.MinDLDisplay);

			}

			if (elementAdditionalUnit.MaxDL == null)
			{
				db.AddInParameter(dbCommand, "maxDL", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "maxDL", DbType.String, elementAdditionalUnit.MaxDL);

			}

			if (elementAdditionalUnit.MaxDLDisplay == null)
			{
				db.AddInParameter(dbCommand, "maxDLDisplay", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "maxDLDisplay", DbType.String, elementAdditionalUnit.MaxDLDisplay);

			}

			if (elementAdditionalUnit.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, elementAdditionalUnit.Flags);

			}

			if (elementAdditionalUnit.Active == null)
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean, elementAdditionalUnit.Active);

			}

			if (elementAdditionalUnit.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, elementAdditionalUnit.CreatedOn);

			}

			if (elementAdditionalUnit.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, elementAdditionalUnit.CreatedBy);

			}

			if (elementAdditionalUnit.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, elementAdditionalUnit.LastUpdatedOn);

			}

			if (elementAdditionalUnit.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, elementAdditionalUnit.LastUpdatedBy);

			}

			if (elementAdditionalUnit.Name == null)
			{
				db.AddInParameter(dbCommand, "name", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "name", DbType.String, elementAdditionalUnit.Name);

			}

			// Apply is the last parameter; unlike the insert command, no output parameter follows.
			if (elementAdditionalUnit.Apply == null)
			{
				db.AddInParameter(dbCommand, "apply", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "apply", DbType.Boolean, elementAdditionalUnit.Apply);

			}

			return dbCommand;
		}

		/// <summary>
		/// Uses the same name table as the insert factory: an exact, case-sensitive translation
		/// from camelCase parameter to PascalCase property, e.g. "lastUpdatedBy" to
		/// "LastUpdatedBy". The repository passes this factory as the mapper when a save fails, so
		/// an error naming "elementAdditionalUnitID" is reported against property
		/// ElementAdditionalUnitID.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "elementAdditionalUnitID":
					return "ElementAdditionalUnitID";
					case "belongsTo":
					return "BelongsTo";
					case "recordID":
					return "RecordID";
					case "unitID":
					return "UnitID";
					case "displayFormat":
					return "DisplayFormat";
					case "minDL":
					return "MinDL";
					case "minDLDisplay":
					return "MinDLDisplay";
					case "maxDL":
					return "MaxDL";
					case "maxDLDisplay":
					return "MaxDLDisplay";
					case "flags":
					return "Flags";
					case "active":
					return "Active";
					case "createdOn":
					return "CreatedOn";
					case "createdBy":
					return "CreatedBy";
					case "lastUpdatedOn":
					return "LastUpdatedOn";
					case "lastUpdatedBy":
					return "LastUpdatedBy";
					case "name":
					return "Name";
					case "apply":
					return "Apply";
					// Unknown names raise ArgumentException carrying the offending name as its
					// parameter name. That exception replaces the validation exception the
					// repository would otherwise throw.
					default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
