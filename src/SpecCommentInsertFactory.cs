/*
 * Builds the insert command for a SpecComment: seven input parameters from the entity plus an
 * Int32 output for the new ID, which SetNewID copies back into SpecCommentID once the command has
 * run. The mapper turns those parameter names into property names for validation errors.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// SpecCommentInsertFactory
    /// </summary>
	internal sealed class SpecCommentInsertFactory : IInsertFactory<SpecComment>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// Build
        /// </summary>
        /// <param name="db"></param>
        /// <param name="specComment"></param>
        /// <returns></returns>
		public DbCommand ConstructInsertCommand(Database db, SpecComment specComment)
		{
			DbCommand insertCommand = db.GetStoredProcCommand("InsertSpecComment");

			// Each field adds its parameter in both branches, with a null value when the property
			// is null, so the command always carries all seven inputs; CreatedOn and LastUpdatedOn
			// are taken from the entity rather than set here.
			if (specComment.SpecCommentCode == null)
			{
				db.AddInParameter(insertCommand, "specCommentCode", DbType.String, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "specCommentCode", DbType.String, specComment.SpecCommentCode);
			}

			if (specComment.SpecCommentText == null)
			{
				db.AddInParameter(insertCommand, "specCommentText", DbType.String, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "specCommentText", DbType.String, specComment.SpecCommentText);
			}

			if (specComment.Flags == null)
			{
				db.AddInParameter(insertCommand, "flags", DbType.Int32, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "flags", DbType.Int32, specComment.Flags);
			}

			if (specComment.CreatedBy == null)
			{
				db.AddInParameter(insertCommand, "createdBy", DbType.String, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "createdBy", DbType.String, specComment.CreatedBy);
			}

			if (specComment.CreatedOn == null)
			{
				db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, specComment.CreatedOn);
			}

			if (specComment.LastUpdatedBy == null)
			{
				db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, specComment.LastUpdatedBy);
			}

			if (specComment.LastUpdatedOn == null)
			{
				db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, specComment.LastUpdatedOn);
			}

			// Size 4 is the byte width of an Int32; SetNewID reads the new ID from this output
			// after execution.
			db.AddOutParameter(insertCommand, "specCommentID", DbType.Int32, 4);

			return insertCommand;
		}
        /// <summary>
        /// Set
        /// </summary>
        /// <param name="db"></param>
        /// <param name="command"></param>
        /// <param name="specComment"></param>
		public void SetNewID(Database db, DbCommand command, SpecComment specComment)
		{
			// Unboxing to int throws InvalidCastException if the output is DBNull or not an int,
			// so this is only valid after the insert has executed and filled it.
			int newID = (int)db.GetParameterValue(command, "SpecCommentID");
			specComment.SpecCommentID = newID;
		}

        /// <summary>
        /// Map
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The cases cover all eight parameters above; for example "specCommentCode" maps to
			// "SpecCommentCode", while an unlisted or differently cased name throws
			// ArgumentException.
			switch (dbParameter)
			{
				case "specCommentID":
					return "SpecCommentID";

				case "specCommentCode":
					return "SpecCommentCode";

				case "specCommentText":
					return "SpecCommentText";

				case "flags":
					return "Flags";

				case "createdBy":
					return "CreatedBy";

				case "createdOn":
					return "CreatedOn";

				case "lastUpdatedBy":
					return "LastUpdatedBy";

				case "lastUpdatedOn":
					return "LastUpdatedOn";

				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
