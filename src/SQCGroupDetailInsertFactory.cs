using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DataAccessGeneric = BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Constructs insert commands for <see cref="SQCGroupDetail"/> business entities.
	/// </summary>
	internal sealed class SQCGroupDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SQCGroupDetail>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SQCGroupDetailInsertFactory"/> class. 
		/// </summary>
		public SQCGroupDetailInsertFactory()
		{
		}

		/// <summary>
		/// Constructs the insert command for a specified <see cref="SQCGroupDetail"/> business entity.
		/// </summary>
		/// <param name="db">The context database object on which to create the command.</param>
		/// <param name="sQCGroupDetail">The <see cref="SQCGroupDetail"/> business entity the command is being created for.</param>
		/// <returns>
		/// Returns the resulting insert command.
		/// </returns>
		public DbCommand ConstructInsertCommand(Database db, SQCGroupDetail sQCGroupDetail)
		{
			// Parameter names must match the stored procedure's parameters, and
			// MapDbParameterToBusinessEntityProperty must know every one of them, because
			// validation errors from the procedure name the failing parameter by this spelling.
			DbCommand cmd = db.GetStoredProcCommand("InsertSQCGroupDetail");
			db.AddInParameter(cmd, "sQCGroupID", DbType.Int64, sQCGroupDetail.SQCGroupID);
			// A null property is sent as a parameter with no value, so the column is written as
			// database NULL instead of the parameter being left out of the call.
			if (sQCGroupDetail.SQCFunction == null)
			{
				db.AddInParameter(cmd, "sQCFunction", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "sQCFunction", DbType.String, sQCGroupDetail.SQCFunction);
			}

			if (sQCGroupDetail.Sequence == null)
			{
				db.AddInParameter(cmd, "sequence", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "sequence", DbType.Int32, sQCGroupDetail.Sequence);
			}

			if (sQCGroupDetail.PrimaryBelongsTo == null)
			{
				db.AddInParameter(cmd, "primaryBelongsTo", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "primaryBelongsTo", DbType.String, sQCGroupDetail.PrimaryBelongsTo);
			}

			if (sQCGroupDetail.PrimaryRecordID == null)
			{
				db.AddInParameter(cmd, "primaryRecordID", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "primaryRecordID", DbType.String, sQCGroupDetail.PrimaryRecordID);
			}

			// The parameter is spelled "secondaryBelongTo", without the "s", in the command, in
			// the property and in the mapper. All three must keep the same spelling.
			if (sQCGroupDetail.SecondaryBelongTo == null)
			{
				db.AddInParameter(cmd, "secondaryBelongTo", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "secondaryBelongTo", DbType.String, sQCGroupDetail.SecondaryBelongTo);
			}

			if (sQCGroupDetail.SecondaryRecordID == null)
			{
				db.AddInParameter(cmd, "secondaryRecordID", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "secondaryRecordID", DbType.String, sQCGroupDetail.SecondaryRecordID);
			}

			if (sQCGroupDetail.Description == null)
			{
				db.AddInParameter(cmd, "description", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "description", DbType.String, sQCGroupDetail.Description);
			}

			if (sQCGroupDetail.Active == null)
			{
				db.AddInParameter(cmd, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(cmd, "active", DbType.Boolean, sQCGroupDetail.Active);
			}

			if (sQCGroupDetail.Flags == null)
			{
				db.AddInParameter(cmd, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "flags", DbType.Int32, sQCGroupDetail.Flags);
			}

			if (sQCGroupDetail.CreatedOn == null)
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, sQCGroupDetail.CreatedOn);
			}

			if (sQCGroupDetail.CreatedBy == null)
			{
				db.AddInParameter(cmd, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "createdBy", DbType.String, sQCGroupDetail.CreatedBy);
			}

			if (sQCGroupDetail.LastUpdatedOn == null)
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, sQCGroupDetail.LastUpdatedOn);
			}

			if (sQCGroupDetail.LastUpdatedBy == null)
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, sQCGroupDetail.LastUpdatedBy);
			}

			// The size of 8 bytes fits an Int64. The procedure fills this output with the key it
			// generates for the new row.
			db.AddOutParameter(cmd, "sQCGroupDetailID", DbType.Int64, 8);
			return cmd;
		}

		/// <summary>
		/// Sets the New Identifier of the business entity passed as parameter.
		/// </summary>
		/// <param name="db">The context database object.</param>
		/// <param name="command">The insert command.</param>
		/// <param name="sQCGroupDetail">The <see cref="SQCGroupDetail"/> business entity the command is being executed for.</param>
		public void SetNewID(Database db, DbCommand command, SQCGroupDetail sQCGroupDetail)
		{
			// The name is looked up with a capital "S" while the output was added as
			// "sQCGroupDetailID". This lookup depends on how the provider matches parameter names.
			// The cast to long throws if the output comes back as DBNull.
			long newID = (long)db.GetParameterValue(command, "SQCGroupDetailID");
			sQCGroupDetail.SQCGroupDetailID = newID;
		}

		/// <summary>
		/// Maps the name of the DB parameter to business entity property.
		/// </summary>
		/// <param name="dbParameter">The name of the DB parameter.</param>
		/// <returns>
		/// Returns the name of the business entity property <paramref name="dbParameter"/> is mapped to.
		/// </returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only names that ConstructInsertCommand sends, plus the output key, are mapped. Any
			// other name throws ArgumentException, which escapes the repository's validation
			// handling.
			switch (dbParameter)
			{
				case "sQCGroupDetailID": return "SQCGroupDetailID";
				case "sQCGroupID": return "SQCGroupID";
				case "sQCFunction": return "SQCFunction";
				case "sequence": return "Sequence";
				case "primaryBelongsTo": return "PrimaryBelongsTo";
				case "primaryRecordID": return "PrimaryRecordID";
				case "secondaryBelongTo": return "SecondaryBelongTo";
				case "secondaryRecordID": return "SecondaryRecordID";
				case "description": return "Description";
				case "active": return "Active";
				case "flags": return "Flags";
				case "createdOn": return "CreatedOn";
				case "createdBy": return "CreatedBy";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "lastUpdatedBy": return "LastUpdatedBy";
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccessGeneric.GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
