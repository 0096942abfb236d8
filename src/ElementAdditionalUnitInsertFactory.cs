/*
 * Builds the stored-procedure command that inserts one ElementAdditionalUnit, and afterwards
 * copies the database-generated key back onto the entity. ConstructInsertCommand turns each entity
 * property into a named input parameter, adding it with no value when the property is null, and
 * registers an output parameter for the new key. SetNewID reads that output once the command has
 * run. MapDbParameterToBusinessEntityProperty translates parameter names reported in database
 * errors back into property names, so the repository can attach a validation message to the right
 * property.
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
	sealed class ElementAdditionalUnitInsertFactory :
		IDbToBusinessEntityNameMapper,
		IInsertFactory<ElementAdditionalUnit>
		{

			/// <summary>
			/// Returns the command without running it. The caller runs it and must pass the same
			/// instance to SetNewID, because the generated key lives in that command's output
			/// parameter.
			/// </summary>
			public DbCommand ConstructInsertCommand(Database db, ElementAdditionalUnit elementAdditionalUnit)
			{
				DbCommand dbCommand = db.GetStoredProcCommand("InsertElementAdditionalUnit");


				// Each nullable property follows the same pattern. When it is null, the parameter
				// is still declared with its type but given no value, so the procedure receives
				// every parameter name on each call; otherwise the property value is passed.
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

				// UnitID is passed unconditionally, without the null branch that the other
				// properties get.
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

				if (elementAdditionalUnit.Apply == null)
				{
					db.AddInParameter(dbCommand, "apply", DbType.Boolean);
				}
				else
				{
					db.AddInParameter(dbCommand, "apply", DbType.Boolean, elementAdditionalUnit.Apply);

				}


				// Output parameter that receives the new row's key; size 4 matches the four bytes
				// of an Int32.
				db.AddOutParameter(dbCommand, "elementAdditionalUnitID", DbType.Int32, 4);

				return dbCommand;
			}

			/// <summary>
			/// Only meaningful after the command from ConstructInsertCommand has executed, since
			/// before that the output parameter holds no key. The unboxing cast throws
			/// InvalidCastException if the returned value is not a boxed int.
			/// </summary>
			public void SetNewID(Database db, DbCommand command, ElementAdditionalUnit elementAdditionalUnit)
			{
				int id = (int) db.GetParameterValue(command, "ElementAdditionalUnitID");
				elementAdditionalUnit.ElementAdditionalUnitID = id;
			}

			/// <summary>
			/// Maps a camelCase procedure parameter name to the PascalCase entity property with the
			/// same stem, e.g. "minDLDisplay" to "MinDLDisplay". Matching is exact and
			/// case-sensitive.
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
					// Any unlisted name, including a differently cased one, raises
					// ArgumentException whose parameter-name argument is the unknown name. The
					// message comes from a resource string formatted with the current culture.
					default:
						throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
				}
			}
		}
}
