/*
 * Builds the UpdateRepetitionType command that RepetitionTypeRepository.Save hands to its base
 * class. It also serves as the name mapper when that repository turns a validation error into a
 * RepositoryValidationException. The command carries the ID plus six fields, and each field that
 * is null gets a parameter without a value. The mapper translates the lower-camel parameter names
 * used here into RepetitionType property names.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	/// <summary>
	/// UpdateFactory for Repetition Type</summary>
	internal class RepetitionTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<RepetitionType>
	{
		/// <summary>
		/// Constructor</summary>
		public RepetitionTypeUpdateFactory()
		{
		}

		/// <summary>
		/// Returns a DbCommand that updates a Repetition Type</summary>
		/// <param name="repetitionType">Uses RepetitionTypeID, RepetitionTypeName,
		/// Flags, CreatedOn, CreatedBy, LastUpdatedOn, and LastUpdatedBy properties of
		/// Repetition Type to update the database.</param>
		public DbCommand ConstructUpdateCommand(Database db, RepetitionType repetitionType)
		{
			var cmd = db.GetStoredProcCommand("UpdateRepetitionType");
			// The ID is sent without a null check because it identifies the row being updated.
			db.AddInParameter(cmd, "repetitionTypeID", System.Data.DbType.Int32, repetitionType.RepetitionTypeID);
			// Each field adds its parameter in both branches; only whether a value is attached
			// differs.
			if(repetitionType.RepetitionTypeName == null)
			{
				db.AddInParameter(cmd, "repetitionTypeName", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "repetitionTypeName", System.Data.DbType.String, repetitionType.RepetitionTypeName);
			}

			if(repetitionType.Flags == null)
			{
				db.AddInParameter(cmd, "flags", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "flags", System.Data.DbType.Int32, repetitionType.Flags);
			}

			if(repetitionType.CreatedOn == null)
			{
				db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, repetitionType.CreatedOn);
			}

			if(repetitionType.CreatedBy == null)
			{
				db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, repetitionType.CreatedBy);
			}

			// The audit dates are sent as the caller set them; this factory fills in nothing
			// itself.
			if(repetitionType.LastUpdatedOn == null)
			{
				db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, repetitionType.LastUpdatedOn);
			}

			if(repetitionType.LastUpdatedBy == null)
			{
				db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, repetitionType.LastUpdatedBy);
			}

			// The command is returned unexecuted, and the repository's base Save runs it.
			return cmd;
		}

		/// <summary>
		/// Maps a stored procedure parameter to its appropriate business entity property</summary>
		/// <param name="dbParameter">DbParameter to be mapped.</param>
		/// <returns>N/A</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// HandleSqlException splits the first error message at ':' and passes the left part
			// here. For example, a message beginning "flags:" becomes a
			// RepositoryValidationException naming Flags. The keys must stay identical to the
			// parameter names used above.
			switch(dbParameter)
			{
				case "repetitionTypeID":
					return "RepetitionTypeID";
				case "repetitionTypeName":
					return "RepetitionTypeName";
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
				// A name not listed, such as "RepetitionTypeID" with a capital R, throws
				// ArgumentException. That exception then replaces the validation exception the
				// repository was about to raise.
				default:
				{
					throw new ArgumentException(
						String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
				}
			}
		}
	}
}
