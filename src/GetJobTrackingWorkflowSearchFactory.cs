/*
 * Reads one row of a job tracking workflow search result into a new JobTrackingWorkflow, copying
 * sixteen columns by name. Beyond the columns the other workflow factories read, it also takes
 * RCount and CurrentJobTrackingWorkflowDetailID, so the result set must supply both on every row.
 * Construct works on whatever row the reader is on and never moves it, so the caller calls Read
 * and then invokes Construct once for each row.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobTrackingWorkflowSearchFactory : IDomainObjectFactory<JobTrackingWorkflow>
    {
        #region IDomainObjectFactory<JobTrackingWorkflow> Members

        public JobTrackingWorkflow Construct(System.Data.IDataReader reader)
        {
            // A new instance is made for each row, and NULL columns leave its properties as they
            // were constructed.
            JobTrackingWorkflow jobTrackingWorkflow = new JobTrackingWorkflow();

            // Each column's position is looked up by name rather than fixed, so the procedure may
            // return columns in any order. The order of the reads here has no effect on the
            // result.
            int rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
                jobTrackingWorkflow.RCount = reader.GetInt32(rCountOrdinal);
            int JobTrackingWorkflowIDOrdinal = reader.GetOrdinal("JobTrackingWorkflowID");
            if (!reader.IsDBNull(JobTrackingWorkflowIDOrdinal))
                jobTrackingWorkflow.JobTrackingWorkflowID = reader.GetInt64(JobTrackingWorkflowIDOrdinal);
            int AnalysisLocationIDOrdinal = reader.GetOrdinal("AnalysisLocationID");
            if (!reader.IsDBNull(AnalysisLocationIDOrdinal))
                jobTrackingWorkflow.AnalysisLocationID = reader.GetInt32(AnalysisLocationIDOrdinal);
            int JobIDOrdinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(JobIDOrdinal))
                jobTrackingWorkflow.JobID = reader.GetInt64(JobIDOrdinal);
            int TrackingProcessIDOrdinal = reader.GetOrdinal("TrackingProcessID");
            if (!reader.IsDBNull(TrackingProcessIDOrdinal))
                jobTrackingWorkflow.TrackingProcessID = reader.GetInt32(TrackingProcessIDOrdinal);
            int ParentTrackingProcessIDOrdinal = reader.GetOrdinal("ParentTrackingProcessID");
            if (!reader.IsDBNull(ParentTrackingProcessIDOrdinal))
                jobTrackingWorkflow.ParentTrackingProcessID = reader.GetInt32(ParentTrackingProcessIDOrdinal);
            int ConnectingStringOrdinal = reader.GetOrdinal("ConnectingString");
            if (!reader.IsDBNull(ConnectingStringOrdinal))
                jobTrackingWorkflow.ConnectingString = reader.GetString(ConnectingStringOrdinal);
            int InputFromTrackingProcessIDOrdinal = reader.GetOrdinal("InputFromTrackingProcessID");
            if (!reader.IsDBNull(InputFromTrackingProcessIDOrdinal))
                jobTrackingWorkflow.InputFromTrackingProcessID = reader.GetInt32(InputFromTrackingProcessIDOrdinal);
            int SequenceOrdinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(SequenceOrdinal))
                jobTrackingWorkflow.Sequence = reader.GetInt32(SequenceOrdinal);
            int IsValidOrdinal = reader.GetOrdinal("IsValid");
            if (!reader.IsDBNull(IsValidOrdinal))
                jobTrackingWorkflow.IsValid = reader.GetBoolean(IsValidOrdinal);
            // CurrentJobTrackingWorkflowDetailID is read with GetInt32, so the column it comes
            // from must be a 32-bit integer.
            int CurrentJobTrackingWorkflowDetailIDOrdinal = reader.GetOrdinal("CurrentJobTrackingWorkflowDetailID");
            if (!reader.IsDBNull(CurrentJobTrackingWorkflowDetailIDOrdinal))
                jobTrackingWorkflow.CurrentJobTrackingWorkflowDetailID = reader.GetInt32(CurrentJobTrackingWorkflowDetailIDOrdinal);
            int WorkCenterIDOrdinal = reader.GetOrdinal("WorkCenterID");
            if (!reader.IsDBNull(WorkCenterIDOrdinal))
                jobTrackingWorkflow.WorkCenterID = reader.GetInt32(WorkCenterIDOrdinal);
            // WorkCenterID and SchemeID are plain 32-bit reads, and a NULL in either is skipped
            // like any other column.
            int SchemeIDOrdinal = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(SchemeIDOrdinal))
                jobTrackingWorkflow.SchemeID = reader.GetInt32(SchemeIDOrdinal);
            int BelongsToOrdinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(BelongsToOrdinal))
                jobTrackingWorkflow.BelongsTo = reader.GetString(BelongsToOrdinal);
            int RecordIDOrdinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(RecordIDOrdinal))
                jobTrackingWorkflow.RecordID = reader.GetString(RecordIDOrdinal);
            // Flags is the last column read: a NULL keeps the constructor's value, and a non-NULL
            // value is copied whole.
            int FlagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsOrdinal))
                jobTrackingWorkflow.Flags = reader.GetInt32(FlagsOrdinal);

            // The object is returned even when every column was NULL, so an all-NULL row yields an
            // instance that holds only constructor values.
            return jobTrackingWorkflow;
        }

        #endregion
    }
}
