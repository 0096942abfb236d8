/*
 * Builds the command that writes changes to an existing BatchTemplateAnalysis row through the
 * UpdateBatchTemplateAnalysis stored procedure, and maps that procedure's parameter names back to
 * entity property names. The repository's Save creates this factory and hands it to the base Save
 * along with the entity. On a SqlException it passes the same instance to HandleSqlException as
 * the name mapper. There, a user-raised validation error whose message reads "parameterName:text"
 * has its first part mapped here, so the RepositoryValidationException names the property rather
 * than the procedure parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// BatchTemplateAnalysisUpdateFactory
	/// </summary>
    internal class BatchTemplateAnalysisUpdateFactory : IUpdateFactory<BatchTemplateAnalysis>
    {
        #region IUpdateFactory<BatchTemplateAnalysis> Members

        /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">Database to be updated.</param>
        /// <param name="batchTemplateAnalysis"><see cref="BatchTemplateAnalysis"/> used in the create process.</param>
        /// <returns>DbCommand used to create the record.</returns>
        public DbCommand ConstructUpdateCommand(Database db, BatchTemplateAnalysis batchTemplateAnalysis)
        {
            // The command only describes the call and nothing runs here. Stored procedure
            // parameters are bound by name, so their order does not matter, but each name must
            // match a parameter the procedure declares.
            DbCommand command = db.GetStoredProcCommand("UpdateBatchTemplateAnalysis");
			// The three identifying values are passed as they are, with no null check, while each
			// later value is tested first.
			db.AddInParameter(command,"batchTemplateAnalysisID", DbType.Int64, batchTemplateAnalysis.BatchTemplateAnalysisID);
			db.AddInParameter(command,"batchID", DbType.Int64, batchTemplateAnalysis.BatchID);
			db.AddInParameter(command,"schemeID", DbType.Int32, batchTemplateAnalysis.SchemeID);
			// When the optional value is present it is sent; otherwise the parameter is still
			// declared with its type but no value, so the procedure always receives all 21
			// parameters. For example, a null StandardID adds standardID as an Int32 without a
			// value rather than leaving it out.
			if (batchTemplateAnalysis.StandardID.HasValue)
				db.AddInParameter(command,"standardID", DbType.Int32, batchTemplateAnalysis.StandardID);
			else
				db.AddInParameter(command,"standardID", DbType.Int32);
			if (batchTemplateAnalysis.Position.HasValue)
				db.AddInParameter(command,"position", DbType.Int32, batchTemplateAnalysis.Position);
			else
				db.AddInParameter(command,"position", DbType.Int32);
			if (batchTemplateAnalysis.StandardAtBeginning.HasValue)
				db.AddInParameter(command,"standardAtBeginning", DbType.Boolean, batchTemplateAnalysis.StandardAtBeginning);
			else
				db.AddInParameter(command,"standardAtBeginning", DbType.Boolean);
			if (batchTemplateAnalysis.StandardAtEnd.HasValue)
				db.AddInParameter(command,"standardAtEnd", DbType.Boolean, batchTemplateAnalysis.StandardAtEnd);
			else
				db.AddInParameter(command,"standardAtEnd", DbType.Boolean);
			if (batchTemplateAnalysis.Flag.HasValue)
				db.AddInParameter(command,"flag", DbType.Int32, batchTemplateAnalysis.Flag);
			else
				db.AddInParameter(command,"flag", DbType.Int32);
			// Strings use a null test instead of HasValue, so an empty string is not treated as
			// missing and is sent as an empty value.
			if (batchTemplateAnalysis.LastModifiedBy != null)
				db.AddInParameter(command,"lastModifiedBy", DbType.String, batchTemplateAnalysis.LastModifiedBy);
			else
				db.AddInParameter(command,"lastModifiedBy", DbType.String);
			// LastModifiedOn is written exactly as the entity holds it; this factory does not
			// stamp the current time.
			if (batchTemplateAnalysis.LastModifiedOn.HasValue)
				db.AddInParameter(command,"lastModifiedOn", DbType.DateTime, batchTemplateAnalysis.LastModifiedOn);
			else
				db.AddInParameter(command,"lastModifiedOn", DbType.DateTime);
			if (batchTemplateAnalysis.Active.HasValue)
				db.AddInParameter(command,"active", DbType.Boolean, batchTemplateAnalysis.Active);
			else
				db.AddInParameter(command,"active", DbType.Boolean);
			if (batchTemplateAnalysis.CycleSize.HasValue)
				db.AddInParameter(command,"cycleSize", DbType.Int32, batchTemplateAnalysis.CycleSize);
			else
				db.AddInParameter(command,"cycleSize", DbType.Int32);
			if (batchTemplateAnalysis.StandardsPerCycle.HasValue)
				db.AddInParameter(command,"standardsPerCycle", DbType.Int32, batchTemplateAnalysis.StandardsPerCycle);
			else
				db.AddInParameter(command,"standardsPerCycle", DbType.Int32);
			if (batchTemplateAnalysis.Name != null)
				db.AddInParameter(command,"name", DbType.String, batchTemplateAnalysis.Name);
			else
				db.AddInParameter(command,"name", DbType.String);
			if (batchTemplateAnalysis.BelongsTo != null)
				db.AddInParameter(command,"belongsTo", DbType.String, batchTemplateAnalysis.BelongsTo);
			else
				db.AddInParameter(command,"belongsTo", DbType.String);
			if (batchTemplateAnalysis.RecordID != null)
				db.AddInParameter(command,"recordID", DbType.String, batchTemplateAnalysis.RecordID);
			else
				db.AddInParameter(command,"recordID", DbType.String);
			if (batchTemplateAnalysis.ParentID.HasValue)
				db.AddInParameter(command,"parentID", DbType.Int64, batchTemplateAnalysis.ParentID);
			else
				db.AddInParameter(command,"parentID", DbType.Int64);
			if (batchTemplateAnalysis.PostionType != null)
				db.AddInParameter(command,"postionType", DbType.String, batchTemplateAnalysis.PostionType);
			else
				db.AddInParameter(command,"postionType", DbType.String);
			// Sequence, StartIndex and EndIndex go out as Int16, the same 16-bit width the reader
			// factories use to read them back.
			if (batchTemplateAnalysis.Sequence.HasValue)
				db.AddInParameter(command,"sequence", DbType.Int16, batchTemplateAnalysis.Sequence);
			else
				db.AddInParameter(command,"sequence", DbType.Int16);
			if (batchTemplateAnalysis.StartIndex.HasValue)
				db.AddInParameter(command,"startIndex", DbType.Int16, batchTemplateAnalysis.StartIndex);
			else
				db.AddInParameter(command,"startIndex", DbType.Int16);
			if (batchTemplateAnalysis.EndIndex.HasValue)
				db.AddInParameter(command,"endIndex", DbType.Int16, batchTemplateAnalysis.EndIndex);
			else
				db.AddInParameter(command,"endIndex", DbType.Int16);

            // Returned unexecuted; running and disposing it is left to the caller.
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Map a DB Parameter to a Business Entity.
        /// </summary>
        /// <param name="dbParameter">DB Parameter.</param>
        /// <returns>String of the same name as the input parameter on the Business Entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Receives the text before the first colon of a validation error message. The match is
            // exact and case-sensitive, so "BatchID" or " batchID" falls to the default. For
            // example, "standardsPerCycle:must be positive" maps to "StandardsPerCycle", and the
            // exception carries the text after the colon.
            switch (dbParameter)
            {
                case "batchTemplateAnalysisID":
                    return "BatchTemplateAnalysisID";

                case "batchID":
                    return "BatchID";

                case "schemeID":
                    return "SchemeID";

                case "standardID":
                    return "StandardID";

                case "position":
                    return "Position";

                case "standardAtBeginning":
                    return "StandardAtBeginning";

                case "standardAtEnd":
                    return "StandardAtEnd";

                case "flag":
                    return "Flag";

                case "lastModifiedBy":
                    return "LastModifiedBy";

                case "lastModifiedOn":
                    return "LastModifiedOn";

                case "active":
                    return "Active";

                case "cycleSize":
                    return "CycleSize";

                case "standardsPerCycle":
                    return "StandardsPerCycle";

                case "name":
                    return "Name";

                case "belongsTo":
                    return "BelongsTo";

                case "recordID":
                    return "RecordID";

                case "parentID":
                    return "ParentID";

                // The parameter and the property both keep the spelling PostionType, so a rename
                // must change this case and the parameter name above together.
                case "postionType":
                    return "PostionType";

                case "sequence":
                    return "Sequence";

                case "startIndex":
                    return "StartIndex";

                case "endIndex":
                    return "EndIndex";

                default:
                    // Because this runs inside HandleSqlException, an unknown name throws an
                    // ArgumentException that leaves the repository in place of the validation
                    // exception being built. dbParameter becomes that exception's ParamName.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
