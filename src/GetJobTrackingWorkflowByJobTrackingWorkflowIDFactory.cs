/*
 * Reads the current row of a data reader into a new JobTrackingWorkflow, copying fourteen columns
 * by name into the properties of the same names. The caller must already have moved the reader
 * onto a row, because Construct does not call Read itself. A column that holds NULL is skipped,
 * and its property keeps the value the JobTrackingWorkflow constructor gave it. A column missing
 * from the result set makes the lookup throw, and no object is returned.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobTrackingWorkflowByJobTrackingWorkflowIDFactory : IDomainObjectFactory<JobTrackingWorkflow>
    {
        #region IDomainObjectFactory<JobTrackingWorkflow> Members

        public JobTrackingWorkflow Construct(System.Data.IDataReader reader)
        {
            JobTrackingWorkflow jobTrackingWorkflow = new JobTrackingWorkflow();

            // Each field takes the same three steps: find the column's position by name, skip it
            // if the value is NULL, and otherwise read it with the getter for its type and assign
            // it.
            int analysisLocationIDOrdinal = reader.GetOrdinal("AnalysisLocationID");
            if (!reader.IsDBNull(analysisLocationIDOrdinal))
                jobTrackingWorkflow.AnalysisLocationID = reader.GetInt32(analysisLocationIDOrdinal);
            int ConnectingStringOrdinal = reader.GetOrdinal("ConnectingString");
            if (!reader.IsDBNull(ConnectingStringOrdinal))
                jobTrackingWorkflow.ConnectingString = reader.GetString(ConnectingStringOrdinal);
            int InputFromTrackingProcessIDOrdinal = reader.GetOrdinal("InputFromTrackingProcessID");
            if (!reader.IsDBNull(InputFromTrackingProcessIDOrdinal))
                jobTrackingWorkflow.InputFromTrackingProcessID = reader.GetInt32(InputFromTrackingProcessIDOrdinal);
            // GetBoolean needs a bit-typed column, and a NULL here leaves IsValid unchanged.
            int IsValidOrdinal = reader.GetOrdinal("IsValid");
            if (!reader.IsDBNull(IsValidOrdinal))
                jobTrackingWorkflow.IsValid = reader.GetBoolean(IsValidOrdinal);
            int JobIDOrdinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(JobIDOrdinal))
                jobTrackingWorkflow.JobID = reader.GetInt64(JobIDOrdinal);
            // The workflow's own ID and JobID use GetInt64, while the process, location, center
            // and scheme IDs use GetInt32. If a column's type changes in the database, its getter
            // here must change with it.
            int JobTrackingWorkflowIDOrdinal = reader.GetOrdinal("JobTrackingWorkflowID");
            if (!reader.IsDBNull(JobTrackingWorkflowIDOrdinal))
                jobTrackingWorkflow.JobTrackingWorkflowID = reader.GetInt64(JobTrackingWorkflowIDOrdinal);
            int ParentTrackingProcessIDOrdinal = reader.GetOrdinal("ParentTrackingProcessID");
            if (!reader.IsDBNull(ParentTrackingProcessIDOrdinal))
                jobTrackingWorkflow.ParentTrackingProcessID = reader.GetInt32(ParentTrackingProcessIDOrdinal);
            int SequenceOrdinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(SequenceOrdinal))
                jobTrackingWorkflow.Sequence = reader.GetInt32(SequenceOrdinal);
            int TrackingProcessIDOrdinal = reader.GetOrdinal("TrackingProcessID");
            if (!reader.IsDBNull(TrackingProcessIDOrdinal))
                jobTrackingWorkflow.TrackingProcessID = reader.GetInt32(TrackingProcessIDOrdinal);
            int WorkCenterIDOrdinal = reader.GetOrdinal("WorkCenterID");
            if (!reader.IsDBNull(WorkCenterIDOrdinal))
                jobTrackingWorkflow.WorkCenterID = reader.GetInt32(WorkCenterIDOrdinal);
            int SchemeIDOrdinal = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(SchemeIDOrdinal))
                jobTrackingWorkflow.SchemeID = reader.GetInt32(SchemeIDOrdinal);
            // BelongsTo and RecordID are strings and are copied as they are, with no trimming or
            // parsing.
            int BelongsToOrdinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(BelongsToOrdinal))
                jobTrackingWorkflow.BelongsTo = reader.GetString(BelongsToOrdinal);
            int RecordIDOrdinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(RecordIDOrdinal))
                jobTrackingWorkflow.RecordID = reader.GetString(RecordIDOrdinal);
            int FlagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsOrdinal))
                jobTrackingWorkflow.Flags = reader.GetInt32(FlagsOrdinal);

            return jobTrackingWorkflow;
        }

        #endregion
    }
}
