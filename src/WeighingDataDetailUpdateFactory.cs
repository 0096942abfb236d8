/*
 * Turns an existing WeighingDataDetail into the UpdateWeighingDataDetail stored-procedure command,
 * sending every property as an input parameter. Properties that are null are added with no value
 * supplied, and the rest carry their values. Unlike the insert command, weighingDataDetailID is an
 * input that identifies the row to change, and there is no output parameter or ID write-back. The
 * name mapper turns procedure parameter names back into entity property names for validation
 * errors.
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
	internal class WeighingDataDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<WeighingDataDetail>
	{
		public DbCommand ConstructUpdateCommand(Database db, WeighingDataDetail weighingDataDetail)
		{
			var dbCommand = db.GetStoredProcCommand("UpdateWeighingDataDetail");
			// Each optional field chooses between the valueless overload and the valued one
			// depending on whether it holds a value; the parameter name and DbType are the same in
			// both branches.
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
			// ResultID and SampleID are bound as they are, without a null branch.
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
				// Target goes out as DbType.Currency, the same choice the insert command makes,
				// while Entry uses DbType.Decimal.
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
			// The entity's ID is sent as an input here; an entity filled by SetNewID or by the
			// detail factory carries the stored row's ID.
			db.AddInParameter(dbCommand, "weighingDataDetailID", DbType.Int64, weighingDataDetail.WeighingDataDetailID);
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

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Uses the same camel-to-Pascal mapping as the insert factory, plus
			// weighingDataDetailID, because the update sends that ID as an input.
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
				case "weighingDataDetailID":
					return "WeighingDataDetailID";
				case "weighingDataID":
					return "WeighingDataID";
				case "clientSampleNo":
					return "ClientSampleNo";
				default:
					// Any name outside this list, including a misspelt one, throws
					// ArgumentException with that name as its parameter name.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
