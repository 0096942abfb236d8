/*
 * Builds one WorkflowStage from whatever row the supplied data reader is currently on, using the
 * same sixteen columns and the same null-skipping rule as GetAllFromWorkflowStageFactory. For each
 * column it resolves the ordinal by name and tests IsDBNull. Only then does it call GetInt32,
 * GetString or GetDateTime to fill the corresponding property. Nothing is kept between calls and
 * the reader is left where it is, so the caller moves the reader forward and decides how many rows
 * become objects. The class holds no fields, so a single instance can be reused for every row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs WorkflowStage object from a resultset.
    /// </summary>
    internal sealed class GetWorkflowStageByWorkflowStageIDFactory : IDomainObjectFactory<WorkflowStage>
    {
        /// <summary>
        /// Constructs WorkflowStage object from a resultset.
        /// </summary>
        /// <param name="reader">Result set</param>
        /// <returns>Constructed WorkflowStage</returns>
        public WorkflowStage Construct(IDataReader reader)
        {
            // A fresh WorkflowStage per call means values from an earlier row cannot carry over
            // into this one.
            WorkflowStage returnBase= new WorkflowStage();
                        
            // If the result set lacks this or any later named column, GetOrdinal throws before any
            // object is returned, so the query feeding this factory must select all sixteen
            // columns.
            int WorkflowStageIDIndex = reader.GetOrdinal("WorkflowStageID");
            if(!reader.IsDBNull(WorkflowStageIDIndex))
            {
              returnBase.WorkflowStageID = reader.GetInt32(WorkflowStageIDIndex);
            }
            int WorkflowIDIndex = reader.GetOrdinal("WorkflowID");
            if(!reader.IsDBNull(WorkflowIDIndex))
            {
              returnBase.WorkflowID = reader.GetInt32(WorkflowIDIndex);
            }
            int LocationIDIndex = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(LocationIDIndex))
            {
              returnBase.LocationID = reader.GetInt32(LocationIDIndex);
            }
            int StageIndex = reader.GetOrdinal("Stage");
            if(!reader.IsDBNull(StageIndex))
            {
              returnBase.Stage = reader.GetInt32(StageIndex);
            }
            int DescriptionIndex = reader.GetOrdinal("Description");
            if(!reader.IsDBNull(DescriptionIndex))
            {
              returnBase.Description = reader.GetString(DescriptionIndex);
            }
            int ETAIndex = reader.GetOrdinal("ETA");
            if (!reader.IsDBNull(ETAIndex))
            {
              returnBase.ETA = reader.GetInt32(ETAIndex);
            }
            int ClientETAIndex = reader.GetOrdinal("ClientETA");
            if (!reader.IsDBNull(ClientETAIndex))
            {
              returnBase.ClientETA = reader.GetInt32(ClientETAIndex);
            }
            int FlagsIndex = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(FlagsIndex))
            {
              returnBase.Flags = reader.GetInt32(FlagsIndex);
            }
            int ApprovedByIndex = reader.GetOrdinal("ApprovedBy");
            if(!reader.IsDBNull(ApprovedByIndex))
            {
              returnBase.ApprovedBy = reader.GetString(ApprovedByIndex);
            }
            int ApprovedOnIndex = reader.GetOrdinal("ApprovedOn");
            if (!reader.IsDBNull(ApprovedOnIndex))
            {
              // Date columns go through GetDateTime, which expects the column itself to hold a
              // date-time value; a null date simply leaves ApprovedOn unassigned.
              returnBase.ApprovedOn = reader.GetDateTime(ApprovedOnIndex);
            }
            int ClientApprovedByIndex = reader.GetOrdinal("ClientApprovedBy");
            if(!reader.IsDBNull(ClientApprovedByIndex))
            {
              returnBase.ClientApprovedBy = reader.GetString(ClientApprovedByIndex);
            }
            int ClientApprovedOnIndex = reader.GetOrdinal("ClientApprovedOn");
            if (!reader.IsDBNull(ClientApprovedOnIndex))
            {
              returnBase.ClientApprovedOn = reader.GetDateTime(ClientApprovedOnIndex);
            }
            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(CreatedByIndex))
            {
              returnBase.CreatedBy = reader.GetString(CreatedByIndex);
            }
            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnIndex))
            {
              returnBase.CreatedOn = reader.GetDateTime(CreatedOnIndex);
            }
            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(LastUpdatedByIndex))
            {
              returnBase.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
            }
            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnIndex))
            {
              returnBase.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
            }

            // For a row where WorkflowStageID is 12 and ApprovedBy and ApprovedOn are null, the
            // result has WorkflowStageID 12 and both approval properties left as constructed.
            return returnBase;


        }
    }
}
