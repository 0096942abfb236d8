/*
 * Reads every InventoryCheckInCheckOut row through a stored procedure that takes no parameters.
 * GetAllFromInventoryCheckInCheckOutSelectionFactory builds the DbCommand that names
 * GetAllFromInventoryCheckInCheckOut. The result rows map onto entities through
 * GetAllFromInventoryCheckInCheckOutFactory.Construct, which copies each named column into the
 * property of the same name. The two classes share no state, so each can be created on its own and
 * reused.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
 internal class GetAllFromInventoryCheckInCheckOutFactory : IDomainObjectFactory<InventoryCheckInCheckOut>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Maps the row the reader already points at. It never calls Read, so the caller must have
        /// advanced the reader first. Columns are found by name with GetOrdinal, so their order in
        /// the result set does not matter, but a column missing from the result makes GetOrdinal
        /// throw.
        /// </summary>
        public InventoryCheckInCheckOut Construct(IDataReader reader)
        {
			InventoryCheckInCheckOut inventoryCheckInCheckOut = new InventoryCheckInCheckOut();
            // Every column follows the same pattern. Look up the ordinal, skip the assignment when
            // the value is DBNull so the property keeps whatever the new entity started with, and
            // otherwise read it with the typed getter. The getter has to suit the column's SQL
            // type: this ID uses GetInt64, so a column of another type can throw
            // InvalidCastException.
            int indexInventoryCheckInCheckOutID = reader.GetOrdinal("InventoryCheckInCheckOutID");
            if(!reader.IsDBNull(indexInventoryCheckInCheckOutID))
                inventoryCheckInCheckOut.InventoryCheckInCheckOutID = reader.GetInt64(indexInventoryCheckInCheckOutID);
            int indexInventoryID = reader.GetOrdinal("InventoryID");
            if(!reader.IsDBNull(indexInventoryID))
                inventoryCheckInCheckOut.InventoryID = reader.GetInt32(indexInventoryID);
            int indexItemID = reader.GetOrdinal("ItemID");
            if(!reader.IsDBNull(indexItemID))
                inventoryCheckInCheckOut.ItemID = reader.GetInt32(indexItemID);
            // Quantity and TotalMass are read with GetDecimal, so those columns need a decimal or
            // numeric SQL type.
            int indexQuantity = reader.GetOrdinal("Quantity");
            if(!reader.IsDBNull(indexQuantity))
                inventoryCheckInCheckOut.Quantity = reader.GetDecimal(indexQuantity);
            int indexUnitID = reader.GetOrdinal("UnitID");
            if(!reader.IsDBNull(indexUnitID))
                inventoryCheckInCheckOut.UnitID = reader.GetInt32(indexUnitID);
            int indexActionType = reader.GetOrdinal("ActionType");
            if(!reader.IsDBNull(indexActionType))
                inventoryCheckInCheckOut.ActionType = reader.GetString(indexActionType);
            int indexActionOn = reader.GetOrdinal("ActionOn");
            if(!reader.IsDBNull(indexActionOn))
                inventoryCheckInCheckOut.ActionOn = reader.GetDateTime(indexActionOn);
            int indexActionBy = reader.GetOrdinal("ActionBy");
            if(!reader.IsDBNull(indexActionBy))
                inventoryCheckInCheckOut.ActionBy = reader.GetString(indexActionBy);
            int indexFlags = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(indexFlags))
                inventoryCheckInCheckOut.Flags = reader.GetInt32(indexFlags);
            int indexBelongsTo = reader.GetOrdinal("BelongsTo");
            if(!reader.IsDBNull(indexBelongsTo))
                inventoryCheckInCheckOut.BelongsTo = reader.GetString(indexBelongsTo);
            int indexRecordID = reader.GetOrdinal("RecordID");
            if(!reader.IsDBNull(indexRecordID))
                inventoryCheckInCheckOut.RecordID = reader.GetString(indexRecordID);
            int indexCreatedOn = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(indexCreatedOn))
                inventoryCheckInCheckOut.CreatedOn = reader.GetDateTime(indexCreatedOn);
            int indexCreatedBy = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(indexCreatedBy))
                inventoryCheckInCheckOut.CreatedBy = reader.GetString(indexCreatedBy);
            int indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(indexLastUpdatedOn))
                inventoryCheckInCheckOut.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
            int indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(indexLastUpdatedBy))
                inventoryCheckInCheckOut.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
            int indexTotalMass = reader.GetOrdinal("TotalMass");
            if(!reader.IsDBNull(indexTotalMass))
                inventoryCheckInCheckOut.TotalMass = reader.GetDecimal(indexTotalMass);
            int indexTotalMassUnitID = reader.GetOrdinal("TotalMassUnitID");
            if(!reader.IsDBNull(indexTotalMassUnitID))
                inventoryCheckInCheckOut.TotalMassUnitID = reader.GetInt32(indexTotalMassUnitID);
            int indexValue1 = reader.GetOrdinal("Value1");
            if(!reader.IsDBNull(indexValue1))
                inventoryCheckInCheckOut.Value1 = reader.GetString(indexValue1);
            int indexComment = reader.GetOrdinal("Comment");
            if(!reader.IsDBNull(indexComment))
                inventoryCheckInCheckOut.Comment = reader.GetString(indexComment);


            // Any extra columns the procedure returns are not read.
            return inventoryCheckInCheckOut;
        }

        #endregion
    }

 internal sealed class GetAllFromInventoryCheckInCheckOutSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromInventoryCheckInCheckOutSelectionFactory()
        {

        }

        /// <summary>
        /// The command only names the stored procedure and adds no parameters, so every call asks
        /// for the same full set.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromInventoryCheckInCheckOut");
        }

        /// <summary>
        /// Rejects every name, since the command declares no parameters that could map to a
        /// property. The formatted resource text becomes the exception message, and dbParameter
        /// becomes its parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
