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
    internal sealed class GetWorkOrderDetailByWorkOrderDetailIDFactory : IDomainObjectFactory<WorkOrderDetail>
    {	
        #region IDomainObjectFactory<WorkOrderDetail> Members
      
        /// <summary>
        /// This method retrieves the using the information containd in the given data reader.
        /// </summary>
        /// <param name="reader">Contains the information read from the database.</param>
        /// <returns>The 'WorkOrderDetail' business entity containing the information from the data reader.</returns>         
        public WorkOrderDetail Construct(IDataReader reader)
        {
            // This reads the same columns with the same types as GetAllFromWorkOrderDetailFactory,
            // so both procedures must return the same column set.
            WorkOrderDetail workOrderDetail = new WorkOrderDetail();
            
            // GetOrdinal throws if the column is missing from the result set, so the by-ID
            // procedure must return every column read below, not just a subset.
            int W0 = reader.GetOrdinal("WorkOrderDetailID");
            if (!reader.IsDBNull(W0))
				        workOrderDetail.WorkOrderDetailID = reader.GetInt32(W0);
            
            int W1 = reader.GetOrdinal("WorkOrderID");
            if (!reader.IsDBNull(W1))
				        workOrderDetail.WorkOrderID = reader.GetInt32(W1);
            
            int W2 = reader.GetOrdinal("Cost");
            // Cost and POAmount are read with GetDecimal and must come from decimal or money
            // columns, or the read throws InvalidCastException.
            if (!reader.IsDBNull(W2))
				        workOrderDetail.Cost = reader.GetDecimal(W2);
            
            int W3 = reader.GetOrdinal("CurrencyID");
            if (!reader.IsDBNull(W3))
				        workOrderDetail.CurrencyID = reader.GetInt32(W3);

            int W4 = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(W4))
				        workOrderDetail.StatusID = reader.GetInt32(W4);
            
            int W5 = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(W5))
				        workOrderDetail.BelongsTo = reader.GetString(W5);
            
            int W6 = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(W6))
				        workOrderDetail.RecordID = reader.GetString(W6);
            
            int W7 = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(W7))
				        workOrderDetail.Description = reader.GetString(W7);
            
            int W8 = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(W8))
				        workOrderDetail.CreatedOn = reader.GetDateTime(W8);
            
            int W9 = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(W9))
				        workOrderDetail.CreatedBy = reader.GetString(W9);
            
            int W10 = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(W10))
				        workOrderDetail.LastUpdatedOn = reader.GetDateTime(W10);
            
            int W11 = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(W11))
				        workOrderDetail.LastUpdatedBy = reader.GetString(W11);
            
            int W12 = reader.GetOrdinal("PerformedBy");
            if (!reader.IsDBNull(W12))
				        workOrderDetail.PerformedBy = reader.GetString(W12);
            
            int W13 = reader.GetOrdinal("PerformedOn");
            if (!reader.IsDBNull(W13))
				        workOrderDetail.PerformedOn = reader.GetDateTime(W13);
                        
            int W14 = reader.GetOrdinal("Active");
            // Active must be a bit column for GetBoolean to succeed.
            if (!reader.IsDBNull(W14))
				        workOrderDetail.Active = reader.GetBoolean(W14);

            int W15 = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(W15))
				        workOrderDetail.Flags = reader.GetInt32(W15);
            
            int W16 = reader.GetOrdinal("PONumber");
            if (!reader.IsDBNull(W16))
				        workOrderDetail.PONumber = reader.GetString(W16);
            
            int W17 = reader.GetOrdinal("PartID");
            if (!reader.IsDBNull(W17))
				        workOrderDetail.PartID = reader.GetInt32(W17);
            
            int W18 = reader.GetOrdinal("CancelledOn");
            if (!reader.IsDBNull(W18))
				        workOrderDetail.CancelledOn = reader.GetDateTime(W18);
            
            int W19 = reader.GetOrdinal("CancelledBy");
            if (!reader.IsDBNull(W19))
				        workOrderDetail.CancelledBy = reader.GetString(W19);
            
            int W20 = reader.GetOrdinal("ReceivedBy");
            if (!reader.IsDBNull(W20))
				        workOrderDetail.ReceivedBy = reader.GetString(W20);
            
            int W21 = reader.GetOrdinal("ReceivedOn");
            if (!reader.IsDBNull(W21))
				        workOrderDetail.ReceivedOn = reader.GetDateTime(W21);
            
            int W22 = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(W22))
				        workOrderDetail.Type = reader.GetString(W22);
            
            int W23 = reader.GetOrdinal("POAmount");
            if (!reader.IsDBNull(W23))
				        workOrderDetail.POAmount = reader.GetDecimal(W23);
            
            int W24 = reader.GetOrdinal("POType");
            if (!reader.IsDBNull(W24))
				        workOrderDetail.POType = reader.GetString(W24);
            
            int W25 = reader.GetOrdinal("AffectedMethods");
            if (!reader.IsDBNull(W25))
				        workOrderDetail.AffectedMethods = reader.GetString(W25);
            
            int W26 = reader.GetOrdinal("TaskToPerform");
            if (!reader.IsDBNull(W26))
				        workOrderDetail.TaskToPerform = reader.GetString(W26);
            
            int W27 = reader.GetOrdinal("AssignedTo");
            if (!reader.IsDBNull(W27))
				        workOrderDetail.AssignedTo = reader.GetString(W27);
            
            int W28 = reader.GetOrdinal("AssignedBy");
            if (!reader.IsDBNull(W28))
				        workOrderDetail.AssignedBy = reader.GetString(W28);
            
            int W29 = reader.GetOrdinal("AssignedOn");
            if (!reader.IsDBNull(W29))
				        workOrderDetail.AssignedOn = reader.GetDateTime(W29);
            
            int W30 = reader.GetOrdinal("Problem");
            if (!reader.IsDBNull(W30))
				        workOrderDetail.Problem = reader.GetString(W30);
            
            int W31 = reader.GetOrdinal("Action");
            if (!reader.IsDBNull(W31))
				        workOrderDetail.Action = reader.GetString(W31);
            
            int W32 = reader.GetOrdinal("TaskCategory");
            if (!reader.IsDBNull(W32))
				        workOrderDetail.TaskCategory = reader.GetString(W32);
                                                                            
            // When no row matches the ID, this method is never called. What the caller returns in
            // that case depends on the base repository.
            return workOrderDetail;
        }
        #endregion
    }
}
