/*
 * Builds one WorkOrderDetail entity from the row on which an IDataReader currently sits, copying
 * each named column into the property of the same name. Construct is the only entry point and
 * never calls Read, so the caller must first move the reader onto a row and then call Construct
 * once per row, getting a new object each time. Each column is found by name, checked for database
 * null and read with a typed getter that matches the property, so the order of columns in the
 * result set does not matter but their names and stored types do. The class keeps no fields, so
 * calls share no state.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This factory constructs a domain object for an instance of type 'WorkOrderDetail'.
    /// </summary>
    internal class GetAllFromWorkOrderDetailFactory : IDomainObjectFactory<WorkOrderDetail>
    {
        #region IDomainObjectFactory<WorkOrderDetail> Members
                
        /// <summary>
        /// This method retrieves the using the information containd in the given data reader.
        /// </summary>
        /// <param name="reader">Contains the information read from the database.</param>
        /// <returns>The 'WorkOrderDetail' business entity containing the information from the data reader.</returns>
        public WorkOrderDetail Construct(IDataReader reader)
        {
            // Creating a new entity on every call means rows never share an object; any property
            // whose column is null keeps whatever value the WorkOrderDetail constructor gave it.
            WorkOrderDetail workOrderDetail = new WorkOrderDetail();
            
            // Ordinals are looked up by name on every call, one lookup per column per row; if the
            // result set has no column with this name, GetOrdinal throws and no entity is
            // returned.
            int workOrderDetailIDOrdinal = reader.GetOrdinal("WorkOrderDetailID");
            // The null check must come before the typed read because the typed getters cannot
            // return a database null; a null WorkOrderDetailID is simply not assigned, so the
            // entity cannot tell a stored null apart from a value that was never set.
            if (!reader.IsDBNull(workOrderDetailIDOrdinal))
				        workOrderDetail.WorkOrderDetailID = reader.GetInt32(workOrderDetailIDOrdinal);
            
            int workOrderIDOrdinal = reader.GetOrdinal("WorkOrderID");
            if (!reader.IsDBNull(workOrderIDOrdinal))
				        workOrderDetail.WorkOrderID = reader.GetInt32(workOrderIDOrdinal);
            
            // Cost is read with GetDecimal, so the column must hold a decimal value; the typed
            // getters do not convert between types, and a mismatched column type throws instead of
            // being coerced.
            int costOrdinal = reader.GetOrdinal("Cost");
            if (!reader.IsDBNull(costOrdinal))
				        workOrderDetail.Cost = reader.GetDecimal(costOrdinal);
            
            int currencyIDOrdinal = reader.GetOrdinal("CurrencyID");
            if (!reader.IsDBNull(currencyIDOrdinal))
				        workOrderDetail.CurrencyID = reader.GetInt32(currencyIDOrdinal);

            // StatusID, like CurrencyID above, is copied as a plain Int32 and is not checked
            // against any other data here.
            int statusIDOrdinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(statusIDOrdinal))
				        workOrderDetail.StatusID = reader.GetInt32(statusIDOrdinal);
            
            // Text columns such as BelongsTo and RecordID are read with GetString; an empty string
            // in the database becomes an empty string on the entity, while a database null leaves
            // the property unassigned.
            int belongsToOrdinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToOrdinal))
				        workOrderDetail.BelongsTo = reader.GetString(belongsToOrdinal);
            
            int recordIDOrdinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDOrdinal))
				        workOrderDetail.RecordID = reader.GetString(recordIDOrdinal);
            
            int descriptionOrdinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionOrdinal))
				        workOrderDetail.Description = reader.GetString(descriptionOrdinal);
            
            // Date columns are read with GetDateTime and assigned unchanged, so the entity holds
            // exactly the value the database returned, with no time-zone adjustment.
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
				        workOrderDetail.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
				        workOrderDetail.CreatedBy = reader.GetString(createdByOrdinal);
            
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
				        workOrderDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
				        workOrderDetail.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            
            int performedByOrdinal = reader.GetOrdinal("PerformedBy");
            if (!reader.IsDBNull(performedByOrdinal))
				        workOrderDetail.PerformedBy = reader.GetString(performedByOrdinal);
            
            int performedOnOrdinal = reader.GetOrdinal("PerformedOn");
            if (!reader.IsDBNull(performedOnOrdinal))
				        workOrderDetail.PerformedOn = reader.GetDateTime(performedOnOrdinal);
                        
            // Active is read with GetBoolean; a null column is not turned into false by this code
            // but leaves the property at its starting value.
            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
				        workOrderDetail.Active = reader.GetBoolean(activeOrdinal);

            // Flags is copied as one whole Int32; no individual bits are interpreted here.
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
				        workOrderDetail.Flags = reader.GetInt32(flagsOrdinal);
            
            int pONumberOrdinal = reader.GetOrdinal("PONumber");
            if (!reader.IsDBNull(pONumberOrdinal))
				        workOrderDetail.PONumber = reader.GetString(pONumberOrdinal);
            
            int partIDOrdinal = reader.GetOrdinal("PartID");
            if (!reader.IsDBNull(partIDOrdinal))
				        workOrderDetail.PartID = reader.GetInt32(partIDOrdinal);
            
            // The who and when columns for cancellation, receipt and assignment are each checked
            // on their own, so an entity can end up with a date but no name, or the other way
            // round, when only one of the two columns is null.
            int cancelledOnOrdinal = reader.GetOrdinal("CancelledOn");
            if (!reader.IsDBNull(cancelledOnOrdinal))
				        workOrderDetail.CancelledOn = reader.GetDateTime(cancelledOnOrdinal);
            
            int cancelledByOrdinal = reader.GetOrdinal("CancelledBy");
            if (!reader.IsDBNull(cancelledByOrdinal))
				        workOrderDetail.CancelledBy = reader.GetString(cancelledByOrdinal);
            
            int receivedByOrdinal = reader.GetOrdinal("ReceivedBy");
            if (!reader.IsDBNull(receivedByOrdinal))
				        workOrderDetail.ReceivedBy = reader.GetString(receivedByOrdinal);
            
            int receivedOnOrdinal = reader.GetOrdinal("ReceivedOn");
            if (!reader.IsDBNull(receivedOnOrdinal))
				        workOrderDetail.ReceivedOn = reader.GetDateTime(receivedOnOrdinal);
            
            int typeOrdinal = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(typeOrdinal))
				        workOrderDetail.Type = reader.GetString(typeOrdinal);
            
            // POAmount, like Cost, needs a decimal-typed column for GetDecimal to succeed.
            int pOAmountOrdinal = reader.GetOrdinal("POAmount");
            if (!reader.IsDBNull(pOAmountOrdinal))
				        workOrderDetail.POAmount = reader.GetDecimal(pOAmountOrdinal);
            
            int pOTypeOrdinal = reader.GetOrdinal("POType");
            if (!reader.IsDBNull(pOTypeOrdinal))
				        workOrderDetail.POType = reader.GetString(pOTypeOrdinal);
            
            int affectedMethodsOrdinal = reader.GetOrdinal("AffectedMethods");
            if (!reader.IsDBNull(affectedMethodsOrdinal))
				        workOrderDetail.AffectedMethods = reader.GetString(affectedMethodsOrdinal);
            
            int taskToPerformOrdinal = reader.GetOrdinal("TaskToPerform");
            if (!reader.IsDBNull(taskToPerformOrdinal))
				        workOrderDetail.TaskToPerform = reader.GetString(taskToPerformOrdinal);
            
            int assignedToOrdinal = reader.GetOrdinal("AssignedTo");
            if (!reader.IsDBNull(assignedToOrdinal))
				        workOrderDetail.AssignedTo = reader.GetString(assignedToOrdinal);
            
            int assignedByOrdinal = reader.GetOrdinal("AssignedBy");
            if (!reader.IsDBNull(assignedByOrdinal))
				        workOrderDetail.AssignedBy = reader.GetString(assignedByOrdinal);
            
            int assignedOnOrdinal = reader.GetOrdinal("AssignedOn");
            if (!reader.IsDBNull(assignedOnOrdinal))
				        workOrderDetail.AssignedOn = reader.GetDateTime(assignedOnOrdinal);
            
            int problemOrdinal = reader.GetOrdinal("Problem");
            if (!reader.IsDBNull(problemOrdinal))
				        workOrderDetail.Problem = reader.GetString(problemOrdinal);
            
            int actionOrdinal = reader.GetOrdinal("Action");
            if (!reader.IsDBNull(actionOrdinal))
				        workOrderDetail.Action = reader.GetString(actionOrdinal);
            
            // TaskCategory is the last column read; a new entity property needs another lookup,
            // null check and typed read in this same form, and the result set must then include
            // that column or every call will throw.
            int taskCategoryOrdinal = reader.GetOrdinal("TaskCategory");
            if (!reader.IsDBNull(taskCategoryOrdinal))
				        workOrderDetail.TaskCategory = reader.GetString(taskCategoryOrdinal);
                                                                            
            // The returned object is filled only from the current row; the reader is left open and
            // on the same row, and moving to the next row or closing the reader is left to the
            // caller.
            return workOrderDetail;
        }
        #endregion
    }
}
