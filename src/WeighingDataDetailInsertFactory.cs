/*
 * Turns a WeighingDataDetail into the InsertWeighingDataDetail stored-procedure command and, after
 * the command runs, copies the generated ID back into the entity. Each property becomes one input
 * parameter: properties that are null are added with no value supplied, and the rest carry the
 * property value. The new ID comes back through an Int64 output parameter that SetNewID reads, so
 * SetNewID works only on the same command after it has executed. The name mapper translates
 * procedure parameter names into entity property names for validation errors.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class WeighingDataDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WeighingDataDetail>
	{
		public DbCommand ConstructInsertCommand(Database db, WeighingDataDetail weighingDataDetail)
		{
			var dbCommand = db.GetStoredProcCommand("InsertWeighingDataDetail");
			// The null check picks the overload: it adds the parameter without a value when
			// CapturedDateTime is empty and with the value otherwise. The same pattern repeats for
			// each optional field below.
			if (!weighingDataDetail.CapturedDateTime.HasValue)
			{
				db.AddInParameter(dbCommand, "capturedDateTime", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "capturedDateTime", DbType.DateTime, weighingDataDetail.CapturedDateTime);
			}
			if (weighingDataDetail.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, weighingDataDetail.CreatedBy);
			}
			if (!weighingDataDetail.CreatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, weighingDataDetail.CreatedOn);
			}
			if (weighingDataDetail.ElementSymbol == null)
			{
				db.AddInParameter(dbCommand, "elementSymbol", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "elementSymbol", DbType.String, weighingDataDetail.ElementSymbol);
			}
			if (!weighingDataDetail.Entry.HasValue)
			{
				db.AddInParameter(dbCommand, "entry", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dbCommand, "entry", DbType.Decimal, weighingDataDetail.Entry);
			}
			if (weighingDataDetail.FormattedEntry == null)
			{
				db.AddInParameter(dbCommand, "formattedEntry", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "formattedEntry", DbType.String, weighingDataDetail.FormattedEntry);
			}
			if (weighingDataDetail.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, weighingDataDetail.LastUpdatedBy);
			}
			if (!weighingDataDetail.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, weighingDataDetail.LastUpdatedOn);
			}
			if (!weighingDataDetail.Manual.HasValue)
			{
				db.AddInParameter(dbCommand, "manual", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "manual", DbType.Boolean, weighingDataDetail.Manual);
			}
			// ResultID, SampleID and WeighingDataID are bound directly, with no null branch,
			// unlike the optional fields.
			db.AddInParameter(dbCommand, "resultID", DbType.Int64, weighingDataDetail.ResultID);
			db.AddInParameter(dbCommand, "sampleID", DbType.Int64, weighingDataDetail.SampleID);
			if (!weighingDataDetail.Success.HasValue)
			{
				db.AddInParameter(dbCommand, "success", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "success", DbType.Boolean, weighingDataDetail.Success);
			}
			if (!weighingDataDetail.Target.HasValue)
			{
				// Target is bound as DbType.Currency while Entry uses DbType.Decimal, so the two
				// values reach the procedure with different parameter types.
				db.AddInParameter(dbCommand, "target", DbType.Currency);
			}
			else
			{
				db.AddInParameter(dbCommand, "target", DbType.Currency, weighingDataDetail.Target);
			}
			if (weighingDataDetail.Unit == null)
			{
				db.AddInParameter(dbCommand, "unit", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "unit", DbType.String, weighingDataDetail.Unit);
			}
			// This output parameter is sized 8 bytes, the width of an Int64. The procedure writes
			// the new row's ID here, and the entity's own WeighingDataDetailID is not sent.
			db.AddOutParameter(dbCommand, "weighingDataDetailID", DbType.Int64, 8);
			db.AddInParameter(dbCommand, "weighingDataID", DbType.Int64, weighingDataDetail.WeighingDataID);
			if (weighingDataDetail.ClientSampleNo == null)
			{
				db.AddInParameter(dbCommand, "clientSampleNo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "clientSampleNo", DbType.String, weighingDataDetail.ClientSampleNo);
			}
			return dbCommand;
		}

		/// <summary>
		/// Must run after the insert command has executed on this same command object, because the
		/// output value is set only then.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, WeighingDataDetail weighingDataDetail)
		{
			// The unboxing cast needs the value to be a long; DBNull or another numeric type makes
			// it throw InvalidCastException.
			var weighingDataDetailIdentifier = (long)db.GetParameterValue(command, "weighingDataDetailID");
			weighingDataDetail.WeighingDataDetailID = weighingDataDetailIdentifier;
		}

		/// <summary>
		/// Converts a camel-case procedure parameter name to the entity's Pascal-case property
		/// name, for example elementSymbol becomes ElementSymbol, so a validation message can name
		/// the property at fault.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "capturedDateTime":
					return "CapturedDateTime";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "elementSymbol":
					return "ElementSymbol";
				case "entry":
					return "Entry";
				case "formattedEntry":
					return "FormattedEntry";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "manual":
					return "Manual";
				case "resultID":
					return "ResultID";
				case "sampleID":
					return "SampleID";
				case "success":
					return "Success";
				case "target":
					return "Target";
				case "unit":
					return "Unit";
				case "weighingDataID":
					return "WeighingDataID";
				case "clientSampleNo":
					return "ClientSampleNo";
				// The output weighingDataDetailID has no case, so it lands here along with any
				// unknown name and throws ArgumentException.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
