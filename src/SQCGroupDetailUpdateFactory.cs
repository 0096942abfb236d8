/*
 * Builds the stored-procedure command that writes an existing SQCGroupDetail back to the database,
 * and maps the procedure's parameter names to entity property names. The repository's Save creates
 * an instance and passes it to the inherited Save, and its HandleSqlException reuses the same
 * instance as the mapper when a validation error names a parameter. Unlike the insert factory, the
 * key is sent as an input parameter and no output parameter is added, so nothing is read back
 * after execution.
 */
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
	/// Constructs update commands for <see cref="SQCGroupDetail"/> business entities.
	/// </summary>
	internal class SQCGroupDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SQCGroupDetail>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SQCGroupDetailUpdateFactory"/> class. 
		/// </summary>
		public SQCGroupDetailUpdateFactory()
		{
		}

		/// <summary>
		/// Constructs the update command for a specified <see cref="SQCGroupDetail"/> business entity.
		/// </summary>
		/// <param name="db">The context database object on which to create the command.</param>
		/// <param name="sQCGroupDetail">The <see cref="SQCGroupDetail"/> business entity the command is being created for.</param>
		/// <returns>
		/// Returns the resulting update command.
		/// </returns>
		public DbCommand ConstructUpdateCommand(Database db, SQCGroupDetail sQCGroupDetail)
		{
			// Parameters are added by name, so each name below must match the procedure's
			// parameter list. Their order here does not bind them to positions.
			DbCommand cmd = db.GetStoredProcCommand("UpdateSQCGroupDetail");
			// The key and group ID are added without a null check, unlike the fields that follow.
			// The key tells the procedure which row to update.
			db.AddInParameter(cmd, "sQCGroupDetailID", DbType.Int64, sQCGroupDetail.SQCGroupDetailID);
			db.AddInParameter(cmd, "sQCGroupID", DbType.Int64, sQCGroupDetail.SQCGroupID);
			// Every optional field uses the same branch. When the value is null, the parameter is
			// still declared with its type but gets no value, so each call declares the same set
			// of parameters. Otherwise the value is attached.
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
				// Active is a tri-state value here: a null skips to the valueless branch above,
				// and only a set true or false is attached.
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
				// Audit dates and user names are sent as the entity holds them. This factory does
				// not stamp the current time or user.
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

			// The command is returned unexecuted; the caller runs it.
			return cmd;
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
			// Matching is case-sensitive and uses the lowercase-initial names given to the
			// command. For example, a validation message "sequence:must be positive" is split on
			// ':' by the repository, and "sequence" maps to "Sequence", while "Sequence" would
			// fall to the default branch.
			switch (dbParameter)
			{
				// The key and group ID appear here as well, so errors raised about them also map
				// to properties.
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
				// An unknown name throws ArgumentException from inside the repository's handler,
				// and that exception propagates in place of the validation exception being built.
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccessGeneric.GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
