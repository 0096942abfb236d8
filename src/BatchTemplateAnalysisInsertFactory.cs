/*
 * Builds the stored-procedure command that inserts one BatchTemplateAnalysis. After the caller has
 * run that command, it copies the key the database generated back onto the same entity.
 * ConstructInsertCommand turns every entity property into an input parameter and sends empty
 * optional values through the overload that takes no value. It also adds one Int64 output
 * parameter for the new key, so SetNewID must be called with that same command object after
 * execution. MapDbParameterToBusinessEntityProperty turns each procedure parameter name, including
 * the output one, into the matching entity property name.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs the insert command for a given instance of BatchTemplateAnalysis
    /// by calling the database stored procedure 'InsertBatchTemplateAnalysis'
    /// </summary>
    internal sealed class BatchTemplateAnalysisInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BatchTemplateAnalysis>
    {
        /// <summary>
        /// Constructs the insert command for the specified BatchTemplateAnalysis
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="batchTemplateAnalysis">instance of BatchTemplateAnalysis</param>
        /// <returns>The DbCommand for performing the insert</returns>
        public DbCommand ConstructInsertCommand(Database db, BatchTemplateAnalysis batchTemplateAnalysis)
        {
            // The command is only built here; nothing is executed against the database in this
            // method.
            DbCommand cmd = db.GetStoredProcCommand("InsertBatchTemplateAnalysis");
            // BatchID and SchemeID are added unconditionally, without the HasValue branch used for
            // the remaining optional fields.
            db.AddInParameter(cmd, "batchID", DbType.Int64, batchTemplateAnalysis.BatchID);
		    db.AddInParameter(cmd, "schemeID", DbType.Int32, batchTemplateAnalysis.SchemeID);
		    // Each nullable field follows the same pattern, so the procedure always receives the
		    // full parameter list. With no value, the parameter is still added, through the
		    // overload that takes no value; with a value, that value is passed through. For
		    // example, StandardID = null adds standardID with no value, while StandardID = 4 adds
		    // standardID = 4.
		    if (!batchTemplateAnalysis.StandardID.HasValue)
		        db.AddInParameter(cmd, "standardID", DbType.Int32);
		    else
		        db.AddInParameter(cmd, "standardID", DbType.Int32, batchTemplateAnalysis.StandardID);
		    if (!batchTemplateAnalysis.Position.HasValue)
		        db.AddInParameter(cmd, "position", DbType.Int32);
		    else
		        db.AddInParameter(cmd, "position", DbType.Int32, batchTemplateAnalysis.Position);
		    if (!batchTemplateAnalysis.StandardAtBeginning.HasValue)
		        db.AddInParameter(cmd, "standardAtBeginning", DbType.Boolean);
		    else
		        db.AddInParameter(cmd, "standardAtBeginning", DbType.Boolean, batchTemplateAnalysis.StandardAtBeginning);
		    if (!batchTemplateAnalysis.StandardAtEnd.HasValue)
		        db.AddInParameter(cmd, "standardAtEnd", DbType.Boolean);
		    else
		        db.AddInParameter(cmd, "standardAtEnd", DbType.Boolean, batchTemplateAnalysis.StandardAtEnd);
		    if (!batchTemplateAnalysis.Flag.HasValue)
		        db.AddInParameter(cmd, "flag", DbType.Int32);
		    else
		        db.AddInParameter(cmd, "flag", DbType.Int32, batchTemplateAnalysis.Flag);
		    // Reference-typed strings are tested against null instead of HasValue, so an empty
		    // string is not treated as missing and is sent as is.
		    if (batchTemplateAnalysis.LastModifiedBy == null)
		        db.AddInParameter(cmd, "lastModifiedBy", DbType.String);
		    else
		        db.AddInParameter(cmd, "lastModifiedBy", DbType.String, batchTemplateAnalysis.LastModifiedBy);
		    if (!batchTemplateAnalysis.LastModifiedOn.HasValue)
		        db.AddInParameter(cmd, "lastModifiedOn", DbType.DateTime);
		    else
		        db.AddInParameter(cmd, "lastModifiedOn", DbType.DateTime, batchTemplateAnalysis.LastModifiedOn);
		    if (!batchTemplateAnalysis.Active.HasValue)
		        db.AddInParameter(cmd, "active", DbType.Boolean);
		    else
		        db.AddInParameter(cmd, "active", DbType.Boolean, batchTemplateAnalysis.Active);
		    // Output parameter sized 8 bytes to hold an Int64; the procedure fills it with the new
		    // row's key, and SetNewID reads it back by this same name after execution.
		    db.AddOutParameter(cmd, "batchTemplateAnalysisID", DbType.Int64, 8);
		    if (!batchTemplateAnalysis.CycleSize.HasValue)
		        db.AddInParameter(cmd, "cycleSize", DbType.Int32);
		    else
		        db.AddInParameter(cmd, "cycleSize", DbType.Int32, batchTemplateAnalysis.CycleSize);
		    if (!batchTemplateAnalysis.StandardsPerCycle.HasValue)
		        db.AddInParameter(cmd, "standardsPerCycle", DbType.Int32);
		    else
		        db.AddInParameter(cmd, "standardsPerCycle", DbType.Int32, batchTemplateAnalysis.StandardsPerCycle);
		    if (batchTemplateAnalysis.Name == null)
		        db.AddInParameter(cmd, "name", DbType.String);
		    else
		        db.AddInParameter(cmd, "name", DbType.String, batchTemplateAnalysis.Name);
		    if (batchTemplateAnalysis.BelongsTo == null)
		        db.AddInParameter(cmd, "belongsTo", DbType.String);
		    else
		        db.AddInParameter(cmd, "belongsTo", DbType.String, batchTemplateAnalysis.BelongsTo);
		    if (batchTemplateAnalysis.RecordID == null)
		        db.AddInParameter(cmd, "recordID", DbType.String);
		    else
		        db.AddInParameter(cmd, "recordID", DbType.String, batchTemplateAnalysis.RecordID);
		    if (!batchTemplateAnalysis.ParentID.HasValue)
		        db.AddInParameter(cmd, "parentID", DbType.Int64);
		    else
		        db.AddInParameter(cmd, "parentID", DbType.Int64, batchTemplateAnalysis.ParentID);
		    if (batchTemplateAnalysis.PostionType == null)
		        db.AddInParameter(cmd, "postionType", DbType.String);
		    else
		        db.AddInParameter(cmd, "postionType", DbType.String, batchTemplateAnalysis.PostionType);
		    // Sequence, StartIndex and EndIndex are sent as Int16, unlike the Int32 numeric fields
		    // above.
		    if (!batchTemplateAnalysis.Sequence.HasValue)
		        db.AddInParameter(cmd, "sequence", DbType.Int16);
		    else
		        db.AddInParameter(cmd, "sequence", DbType.Int16, batchTemplateAnalysis.Sequence);
		    if (!batchTemplateAnalysis.StartIndex.HasValue)
		        db.AddInParameter(cmd, "startIndex", DbType.Int16);
		    else
		        db.AddInParameter(cmd, "startIndex", DbType.Int16, batchTemplateAnalysis.StartIndex);
		    if (!batchTemplateAnalysis.EndIndex.HasValue)
		        db.AddInParameter(cmd, "endIndex", DbType.Int16);
		    else
		        db.AddInParameter(cmd, "endIndex", DbType.Int16, batchTemplateAnalysis.EndIndex);

            // Returned unexecuted; the caller runs it and then hands the same object to SetNewID.
            return cmd;
        }

        /// <summary>
        /// Sets the new identifier for the specified domain object, based on the
        /// relevant stored procedure parameter(s)
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="command">The insert command</param>
        /// <param name="batchTemplateAnalysis">The BatchTemplateAnalysis to set the ID for</param>
        public void SetNewID(Database db, DbCommand command, BatchTemplateAnalysis batchTemplateAnalysis)
        {
            // The output value is only available once the command has executed; if it comes back
            // as DBNull, the unboxing cast to Int64 throws InvalidCastException.
            Int64 newIdentifier = ((Int64)db.GetParameterValue(command, "batchTemplateAnalysisID"));
            // The key is written into the caller's own instance, so the object passed in is
            // updated in place.
            batchTemplateAnalysis.BatchTemplateAnalysisID = newIdentifier;
        }


        /// <summary>
        /// Maps each procedure parameter name used above to the entity property of the same name
        /// with its first letter upper-cased, for example batchID to BatchID.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // The switch compares strings exactly, so a name that differs only in case, such as
            // BatchID, falls to the default and throws.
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
                
                    // The spelling postionType is the same in the parameter name, here and on the
                    // entity property, so all three must change together.
                    case "postionType":
                        return "PostionType";
                
                    case "sequence":
                        return "Sequence";
                
                    case "startIndex":
                        return "StartIndex";
                
                    case "endIndex":
                        return "EndIndex";
                
                        // Any name not listed throws ArgumentException, whose message comes from
                        // GenericResources.InvalidParameterName and whose parameter name is the
                        // unmatched input.
                        default:
                          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                     GenericResources.InvalidParameterName),
                  dbParameter);
                    }
        }
    }
}
