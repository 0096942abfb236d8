/*
 * Runs a filtered, paged search over InventoryCheckInCheckOut records. A caller fills
 * GetInventoryCheckInCheckOutSearchIdentity with optional filters plus CurrentPage, PageSize and
 * SortBy. The selection factory copies all fourteen values into parameters of the
 * GetInventoryCheckInCheckOutSearch stored procedure, and the mapper links each lower-camel
 * parameter name back to its Pascal-case identity property. Result rows go through
 * GetInventoryCheckInCheckOutSearchFactory, which reads the usual columns plus RCount. When a
 * filter is added, the identity, the parameter list and the mapper's cases must be changed
 * together.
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
 internal class GetInventoryCheckInCheckOutSearchFactory : IDomainObjectFactory<InventoryCheckInCheckOut>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Works like the other InventoryCheckInCheckOut factories, except that the search result
        /// must also carry an RCount column. If that column is missing, GetOrdinal throws before
        /// any field is read.
        /// </summary>
        public InventoryCheckInCheckOut Construct(IDataReader reader)
        {
			InventoryCheckInCheckOut inventoryCheckInCheckOut = new InventoryCheckInCheckOut();
            // RCount is the one column read here and not by the get-all or by-ID factories. It is
            // stored on each entity as an int.
            int indexRCount = reader.GetOrdinal("RCount");
            if(!reader.IsDBNull(indexRCount))
                inventoryCheckInCheckOut.RCount = reader.GetInt32(indexRCount);
            int indexInventoryCheckInCheckOutID = reader.GetOrdinal("InventoryCheckInCheckOutID");
            if(!reader.IsDBNull(indexInventoryCheckInCheckOutID))
                inventoryCheckInCheckOut.InventoryCheckInCheckOutID = reader.GetInt64(indexInventoryCheckInCheckOutID);
            int indexInventoryID = reader.GetOrdinal("InventoryID");
            if(!reader.IsDBNull(indexInventoryID))
                inventoryCheckInCheckOut.InventoryID = reader.GetInt32(indexInventoryID);
            int indexItemID = reader.GetOrdinal("ItemID");
            if(!reader.IsDBNull(indexItemID))
                inventoryCheckInCheckOut.ItemID = reader.GetInt32(indexItemID);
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
            // TotalMass and TotalMassUnitID are read from the result but are not search inputs;
            // the identity has no matching properties.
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


            return inventoryCheckInCheckOut;
        }

        #endregion
    }

 /// <summary>
 /// Carries all search inputs as one object, because ISelectionFactory takes a single argument.
 /// Value-typed filters are nullable and string filters are reference types, so any filter can be
 /// left null. The constructor takes every field positionally, in the same order as the properties
 /// are declared.
 /// </summary>
 internal class GetInventoryCheckInCheckOutSearchIdentity
    {
        public GetInventoryCheckInCheckOutSearchIdentity(System.Nullable<System.Int64> inventoryCheckInCheckOutID, System.Nullable<System.Int32> inventoryID, System.Nullable<System.Int32> itemID, System.Nullable<System.Decimal> quantity, System.Nullable<System.Int32> unitID, System.String actionType, System.Nullable<System.DateTime> actionOn, System.String actionBy, System.Nullable<System.Int32> flags, System.String belongsTo, System.String recordID, System.Nullable<System.Int32> currentPage, System.Nullable<System.Int32> pageSize, System.String sortBy)
        {
				InventoryCheckInCheckOutID = inventoryCheckInCheckOutID;
				InventoryID = inventoryID;
				ItemID = itemID;
				Quantity = quantity;
				UnitID = unitID;
				ActionType = actionType;
				ActionOn = actionOn;
				ActionBy = actionBy;
				Flags = flags;
				BelongsTo = belongsTo;
				RecordID = recordID;
				CurrentPage = currentPage;
				PageSize = pageSize;
				SortBy = sortBy;
		}
	public System.Nullable<System.Int64> InventoryCheckInCheckOutID {get; set;}
		public System.Nullable<System.Int32> InventoryID {get; set;}
		public System.Nullable<System.Int32> ItemID {get; set;}
		public System.Nullable<System.Decimal> Quantity {get; set;}
		public System.Nullable<System.Int32> UnitID {get; set;}
		public System.String ActionType {get; set;}
		public System.Nullable<System.DateTime> ActionOn {get; set;}
		public System.String ActionBy {get; set;}
		public System.Nullable<System.Int32> Flags {get; set;}
		public System.String BelongsTo {get; set;}
		public System.String RecordID {get; set;}
		/// <summary>
		/// CurrentPage, PageSize and SortBy are not entity fields; they are only forwarded to the
		/// stored procedure.
		/// </summary>
		public System.Nullable<System.Int32> CurrentPage {get; set;}
		public System.Nullable<System.Int32> PageSize {get; set;}
		public System.String SortBy {get; set;}
	}

 internal sealed class GetInventoryCheckInCheckOutSearchSelectionFactory : ISelectionFactory<GetInventoryCheckInCheckOutSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetInventoryCheckInCheckOutSearchSelectionFactory()
        {

        }

        /// <summary>
        /// Adds one input parameter per identity property, in declaration order, each with a DbType
        /// that matches the property type. Null filters are passed as they are, so the stored
        /// procedure decides how an absent filter is treated.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetInventoryCheckInCheckOutSearchIdentity domainObject)
        {
            DbCommand dbC = db.GetStoredProcCommand("GetInventoryCheckInCheckOutSearch");
            // Parameter names are lower camel case, for example "actionOn". They must match the
            // cases in MapDbParameterToBusinessEntityProperty below.
            db.AddInParameter(dbC, "inventoryCheckInCheckOutID",DbType.Int64, domainObject.InventoryCheckInCheckOutID);
            db.AddInParameter(dbC, "inventoryID",DbType.Int32, domainObject.InventoryID);
            db.AddInParameter(dbC, "itemID",DbType.Int32, domainObject.ItemID);
            db.AddInParameter(dbC, "quantity",DbType.Decimal, domainObject.Quantity);
            db.AddInParameter(dbC, "unitID",DbType.Int32, domainObject.UnitID);
            db.AddInParameter(dbC, "actionType",DbType.String, domainObject.ActionType);
            db.AddInParameter(dbC, "actionOn",DbType.DateTime, domainObject.ActionOn);
            db.AddInParameter(dbC, "actionBy",DbType.String, domainObject.ActionBy);
            db.AddInParameter(dbC, "flags",DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbC, "belongsTo",DbType.String, domainObject.BelongsTo);
            db.AddInParameter(dbC, "recordID",DbType.String, domainObject.RecordID);
            db.AddInParameter(dbC, "currentPage",DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbC, "pageSize",DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbC, "sortBy",DbType.String, domainObject.SortBy);
            return dbC;
        }

        /// <summary>
        /// Maps a parameter name to the identity property it came from; for example, "belongsTo"
        /// gives "BelongsTo". The switch compares exactly, so "BelongsTo", or any name not listed,
        /// falls to the default and throws ArgumentException with dbParameter as the parameter
        /// name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				case "inventoryCheckInCheckOutID":
                    return "InventoryCheckInCheckOutID";
				case "inventoryID":
                    return "InventoryID";
				case "itemID":
                    return "ItemID";
				case "quantity":
                    return "Quantity";
				case "unitID":
                    return "UnitID";
				case "actionType":
                    return "ActionType";
				case "actionOn":
                    return "ActionOn";
				case "actionBy":
                    return "ActionBy";
				case "flags":
                    return "Flags";
				case "belongsTo":
                    return "BelongsTo";
				case "recordID":
                    return "RecordID";
				// The paging and sorting parameters map to identity properties that have no
				// counterpart among the InventoryCheckInCheckOut fields read above.
				case "currentPage":
                    return "CurrentPage";
				case "pageSize":
                    return "PageSize";
				case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
