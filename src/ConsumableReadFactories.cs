/*
 * Builds the stored-procedure commands and row readers behind the Consumable lookups: listing all
 * consumables, fetching one by ID, a paged multi-criteria search, and processing an XML batch. The
 * classes come in pairs that share a name prefix. The selection factory turns a criteria value
 * into a DbCommand for one named stored procedure. The domain object factory turns the current row
 * of the resulting reader into a Consumable. Each selection factory also maps its stored-procedure
 * parameter names back to business-entity property names, and throws ArgumentException for any
 * name it does not know.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using DataAccess.Generic;

/// <summary>
/// Reads the six consumable columns returned by the GetAllFromConsumable procedure. Its column set
/// matches GetConsumableByConsumableIDFactory exactly.
/// </summary>
internal class GetAllFromConsumableFactory : IDomainObjectFactory<Consumable>
{
    #region IDomainObjectFactory<Consumable> Members
    
    /// <summary>
    /// Maps only the row the reader is already on; the caller must call Read first and keeps
    /// control of advancing and closing the reader.
    /// </summary>
    public Consumable Construct(IDataReader reader)
    {
        // Any property whose column is NULL is never assigned, so it keeps whatever default the
        // Consumable constructor gives it.
        Consumable consumable = new Consumable();

        // Columns are located by name, so column order in the result set does not matter, but a
        // missing column makes GetOrdinal fail and aborts the whole row.
        int ordinalConsumableID = reader.GetOrdinal("ConsumableID");
        if (!reader.IsDBNull(ordinalConsumableID))
        {
            // Each typed getter must match the column's database type; for example, a bigint
            // ConsumableID would fail in GetInt32 rather than being narrowed.
            consumable.ConsumableID = reader.GetInt32(ordinalConsumableID);
        }

        int ordinalIsPurchased = reader.GetOrdinal("IsPurchased");
        if (!reader.IsDBNull(ordinalIsPurchased))
        {
            consumable.IsPurchased = reader.GetBoolean(ordinalIsPurchased);
        }

        int ordinalUNNumber = reader.GetOrdinal("UNNumber");
        if (!reader.IsDBNull(ordinalUNNumber))
        {
            consumable.UNNumber = reader.GetString(ordinalUNNumber);
        }

        int ordinalType = reader.GetOrdinal("Type");
        if (!reader.IsDBNull(ordinalType))
        {
            consumable.Type = reader.GetString(ordinalType);
        }

        int ordinalConcentration = reader.GetOrdinal("Concentration");
        if (!reader.IsDBNull(ordinalConcentration))
        {
            consumable.Concentration = reader.GetString(ordinalConcentration);
        }

        int ordinalConcentrationUnitID = reader.GetOrdinal("ConcentrationUnitID");
        if (!reader.IsDBNull(ordinalConcentrationUnitID))
        {
            consumable.ConcentrationUnitID = reader.GetInt32(ordinalConcentrationUnitID);
        }

        // The reader position is unchanged, so calling Construct twice without Read yields two
        // equal objects for the same row.
        return consumable;
    }
    
    #endregion
}

/// <summary>
/// Builds the parameterless call to GetAllFromConsumable.
/// </summary>
internal sealed class GetAllFromConsumableSelectionFactory : ISelectionFactory<NullableIdentity>,
    IDbToBusinessEntityNameMapper
{
    /// <summary>
    /// The nullableIdentity argument is ignored; it exists only to satisfy the ISelectionFactory
    /// signature, so any value, including null, produces the same command.
    /// </summary>
    public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
    {
        const string storedProcName = "GetAllFromConsumable";

        return db.GetStoredProcCommand(storedProcName);
    }

    /// <summary>
    /// The procedure takes no parameters, so every name, valid or not, falls to the default branch
    /// and throws.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {
            default:
                throw new ArgumentException(
                    (string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName)),
                    dbParameter);
        }
    }
}

/// <summary>
/// Reads a single consumable row returned by GetConsumableByConsumableID, using the same six
/// columns and NULL handling as GetAllFromConsumableFactory.
/// </summary>
internal sealed class GetConsumableByConsumableIDFactory : IDomainObjectFactory<Consumable>
{
    #region IDomainObjectFactory<Consumable> Members
    
    public Consumable Construct(IDataReader reader)
    {
        Consumable consumable = new Consumable();

        int ordinalConsumableID = reader.GetOrdinal("ConsumableID");
        if (!reader.IsDBNull(ordinalConsumableID))
        {
            consumable.ConsumableID = reader.GetInt32(ordinalConsumableID);
        }

        int ordinalIsPurchased = reader.GetOrdinal("IsPurchased");
        if (!reader.IsDBNull(ordinalIsPurchased))
        {
            consumable.IsPurchased = reader.GetBoolean(ordinalIsPurchased);
        }

        int ordinalUNNumber = reader.GetOrdinal("UNNumber");
        if (!reader.IsDBNull(ordinalUNNumber))
        {
            consumable.UNNumber = reader.GetString(ordinalUNNumber);
        }

        int ordinalType = reader.GetOrdinal("Type");
        if (!reader.IsDBNull(ordinalType))
        {
            consumable.Type = reader.GetString(ordinalType);
        }

        int ordinalConcentration = reader.GetOrdinal("Concentration");
        if (!reader.IsDBNull(ordinalConcentration))
        {
            consumable.Concentration = reader.GetString(ordinalConcentration);
        }

        int ordinalConcentrationUnitID = reader.GetOrdinal("ConcentrationUnitID");
        if (!reader.IsDBNull(ordinalConcentrationUnitID))
        {
            consumable.ConcentrationUnitID = reader.GetInt32(ordinalConcentrationUnitID);
        }

        return consumable;
    }
    
    #endregion
}

internal sealed class GetConsumableByConsumableIDSelectionFactory : ISelectionFactory<int>,
    IDbToBusinessEntityNameMapper
{
    /// <summary>
    /// The ID is sent as-is with no range check; an ID with no matching row simply yields an empty
    /// reader for the caller to handle.
    /// </summary>
    public DbCommand ConstructSelectCommand(Database db, int ConsumableID)
    {
        const string storedProcName = "GetConsumableByConsumableID";

        DbCommand cmd = db.GetStoredProcCommand(storedProcName);

        // The parameter name here is PascalCase "ConsumableID", which must match both the
        // procedure's parameter and the mapper case below.
        db.AddInParameter(cmd, "ConsumableID", DbType.Int32, ConsumableID);

        return cmd;
    }

    /// <summary>
    /// Only "ConsumableID" is recognised, mapping to the property of the same name; any other name
    /// throws ArgumentException with the name as the parameter argument.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {
            case "ConsumableID":
                return "ConsumableID";
            default:
                throw new ArgumentException(
                    (string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName)),
                    dbParameter);
        }
    }
}

/// <summary>
/// Reads a search result row that joins consumable columns with the columns of its Item, and
/// returns the Consumable with that Item attached.
/// </summary>
internal class GetConsumableSearchFactory : IDomainObjectFactory<Consumable>
{
    #region IDomainObjectFactory<Consumable> Members
    
    /// <summary>
    /// Unlike the other readers, this one requires all the Item columns plus RCount; a result set
    /// lacking any of them makes GetOrdinal fail.
    /// </summary>
    public Consumable Construct(IDataReader reader)
    {
        Consumable consumable = new Consumable();

        // The Item is created up front and attached at the end even when every item column is
        // NULL, so consumable.Item is never null on return.
        Item item = new Item();

        // RCount is read into the Consumable itself, not into the Item.
        int ordinalCount = reader.GetOrdinal("RCount");
        if (!reader.IsDBNull(ordinalCount))
        {
            consumable.RCount = reader.GetInt32(ordinalCount);
        }

        int ordinalConsumableID = reader.GetOrdinal("ConsumableID");
        if (!reader.IsDBNull(ordinalConsumableID))
        {
            consumable.ConsumableID = reader.GetInt32(ordinalConsumableID);
        }
        int ordinalIsPurchased = reader.GetOrdinal("IsPurchased");
        if (!reader.IsDBNull(ordinalIsPurchased))
        {
            consumable.IsPurchased = reader.GetBoolean(ordinalIsPurchased);
        }
        int ordinalUNNumber = reader.GetOrdinal("UNNumber");
        if (!reader.IsDBNull(ordinalUNNumber))
        {
            consumable.UNNumber = reader.GetString(ordinalUNNumber);
        }
        int ordinalConcentration = reader.GetOrdinal("Concentration");
        if (!reader.IsDBNull(ordinalConcentration))
        {
            consumable.Concentration = reader.GetString(ordinalConcentration);
        }
        int ordinalConcentrationUnitID = reader.GetOrdinal("ConcentrationUnitID");
        if (!reader.IsDBNull(ordinalConcentrationUnitID))
        {
            consumable.ConcentrationUnitID = reader.GetInt32(ordinalConcentrationUnitID);
        }

        // From here on, columns fill the Item rather than the Consumable.
        int ordinalItemID = reader.GetOrdinal("ItemID");
        if (!reader.IsDBNull(ordinalItemID))
        {
            item.ItemID = reader.GetInt32(ordinalItemID);
        }
        int ordinalItemCode = reader.GetOrdinal("ItemCode");
        if (!reader.IsDBNull(ordinalItemCode))
        {
            item.ItemCode = reader.GetString(ordinalItemCode);
        }
        int ordinalDescription = reader.GetOrdinal("Description");
        if (!reader.IsDBNull(ordinalDescription))
        {
            item.Description = reader.GetString(ordinalDescription);
        }  
        int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
        if (!reader.IsDBNull(ordinalCreatedOn))
        {
            item.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
        }
        int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
        if (!reader.IsDBNull(ordinalCreatedBy))
        {
            item.CreatedBy = reader.GetString(ordinalCreatedBy);
        }
        int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
        if (!reader.IsDBNull(ordinalLastUpdatedOn))
        {
            item.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
        }
        int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
        if (!reader.IsDBNull(ordinalLastUpdatedBy))
        {
            item.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
        }
        int ordinalActive = reader.GetOrdinal("Active");
        if (!reader.IsDBNull(ordinalActive))
        {
            item.Active = reader.GetBoolean(ordinalActive);
        }
        // Here the Type column goes to item.Type, not consumable.Type; this reader never copies
        // the Type column onto the Consumable.
        int ordinalType = reader.GetOrdinal("Type");
        if (!reader.IsDBNull(ordinalType))
        {
            item.Type = reader.GetString(ordinalType);
        }
        int ordinalSubType = reader.GetOrdinal("SubType");
        if (!reader.IsDBNull(ordinalSubType))
        {
            item.SubType = reader.GetString(ordinalSubType);
            // consumable.Type is taken from SubType instead of Type. For example, Type 'Chemical'
            // and SubType 'Solvent' give item.Type 'Chemical' and both item.SubType and
            // consumable.Type 'Solvent'; with SubType NULL, consumable.Type stays at its default.
            consumable.Type = item.SubType;
        }
        int ordinalManufacturer = reader.GetOrdinal("Manufacturer");
        if (!reader.IsDBNull(ordinalManufacturer))
        {
            item.Manufacturer = reader.GetString(ordinalManufacturer);
        }
        int ordinalDefaultCost = reader.GetOrdinal("DefaultCost");
        if (!reader.IsDBNull(ordinalDefaultCost))
        {
            // DefaultCost uses GetDecimal, so the column must be a decimal or numeric type.
            item.DefaultCost = reader.GetDecimal(ordinalDefaultCost);
        }
        int ordinalDefaultCurrencyID = reader.GetOrdinal("DefaultCurrencyID");
        if (!reader.IsDBNull(ordinalDefaultCurrencyID))
        {
            item.DefaultCurrencyID = reader.GetInt32(ordinalDefaultCurrencyID);
        }
        int ordinalDefaultQuantity = reader.GetOrdinal("DefaultQuantity");
        if (!reader.IsDBNull(ordinalDefaultQuantity))
        {
            item.DefaultQuantity = reader.GetInt32(ordinalDefaultQuantity);
        }
        int ordinalDefaultVendorID = reader.GetOrdinal("DefaultVendorID");
        if (!reader.IsDBNull(ordinalDefaultVendorID))
        {
            item.DefaultVendorID = reader.GetInt32(ordinalDefaultVendorID);
        }
        int ordinalDefaultStorageLocation = reader.GetOrdinal("DefaultStorageLocation");
        if (!reader.IsDBNull(ordinalDefaultStorageLocation))
        {
            item.DefaultStorageLocation = reader.GetString(ordinalDefaultStorageLocation);
        }
        int ordinalDefaultUnitID = reader.GetOrdinal("DefaultUnitID");
        if (!reader.IsDBNull(ordinalDefaultUnitID))
        {
            item.DefaultUnitID = reader.GetInt32(ordinalDefaultUnitID);
        }
        int ordinalThresholdMinQty = reader.GetOrdinal("ThresholdMinQty");
        if (!reader.IsDBNull(ordinalThresholdMinQty))
        {
            item.ThresholdMinQty = reader.GetInt32(ordinalThresholdMinQty);
        }
        int ordinalThresholdMaxQty = reader.GetOrdinal("ThresholdMaxQty");
        if (!reader.IsDBNull(ordinalThresholdMaxQty))
        {
            item.ThresholdMaxQty = reader.GetInt32(ordinalThresholdMaxQty);
        }
        int ordinalBarcode = reader.GetOrdinal("Barcode");
        if (!reader.IsDBNull(ordinalBarcode))
        {
            item.Barcode = reader.GetString(ordinalBarcode);
        }
        int ordinalEnableInventory = reader.GetOrdinal("EnableInventory");
        if (!reader.IsDBNull(ordinalEnableInventory))
        {
            item.EnableInventory = reader.GetBoolean(ordinalEnableInventory);
        }
        int ordinalLocationID = reader.GetOrdinal("LocationID");
        if (!reader.IsDBNull(ordinalLocationID))
        {
            item.LocationID = reader.GetInt32(ordinalLocationID);
        }
        int ordinalDivisionID = reader.GetOrdinal("DivisionID");
        if (!reader.IsDBNull(ordinalDivisionID))
        {
            // DivisionID is read with GetInt16 to match the short? property; a wider integer
            // column would fail here.
            item.DivisionID = reader.GetInt16(ordinalDivisionID);
        }
        int ordinalBelongsTo = reader.GetOrdinal("BelongsTo");
        if (!reader.IsDBNull(ordinalBelongsTo))
        {
            item.BelongsTo = reader.GetString(ordinalBelongsTo);
        }
        int ordinalRecordID = reader.GetOrdinal("RecordID");
        if (!reader.IsDBNull(ordinalRecordID))
        {
            item.RecordID = reader.GetString(ordinalRecordID);
        }
        int ordinalFlags = reader.GetOrdinal("Flags");
        if (!reader.IsDBNull(ordinalFlags))
        {
            item.Flags = reader.GetInt32(ordinalFlags);
        }

        // The Item is attached only after all its columns are read.
        consumable.Item = item;

        return consumable;
    }
    #endregion
} 

/// <summary>
/// Carries the search criteria for GetConsumableSearch. Value-type fields are nullable so that any
/// criterion can be left unset, alongside paging (CurrentPage, PageSize), sort (SortBy) and a
/// received-on date range.
/// </summary>
internal class GetConsumableSearchIdentity
{
    /// <summary>
    /// Stores the arguments as given, with no validation: a start date after the end date, a zero
    /// or negative page size, or an unknown SortBy value all pass through unchanged to the command.
    /// </summary>
    public GetConsumableSearchIdentity(bool? isPurchased, string uNNumber, string concentration, int? concentrationUnitID, string itemCode, string description, bool? active, string type, string subType, string manufacturer, decimal? defaultCost, int? defaultCurrencyID, int? defaultQuantity, int? defaultVendorID, string defaultStorageLocation, int? defaultUnitID, int? thresholdMinQty, int? thresholdMaxQty, string barcode, bool? enableInventory, int? locationID, short? divisionID, string belongsTo, string recordID, int? flags, DateTime? receivedOnStartDate, DateTime? receivedOnEndDate, int? currentPage, int? pageSize, string sortBy)
    {
        IsPurchased = isPurchased;
        UNNumber = uNNumber;
        Concentration = concentration;
        ConcentrationUnitID = concentrationUnitID;
        ItemCode = itemCode;
        Description = description;
        Active = active;
        Type = type;
        SubType = subType;
        Manufacturer = manufacturer;
        DefaultCost = defaultCost;
        DefaultCurrencyID = defaultCurrencyID;
        DefaultQuantity = defaultQuantity;
        DefaultVendorID = defaultVendorID;
        DefaultStorageLocation = defaultStorageLocation;
        DefaultUnitID = defaultUnitID;
        ThresholdMinQty = thresholdMinQty;
        ThresholdMaxQty = thresholdMaxQty;
        Barcode = barcode;
        EnableInventory = enableInventory;
        LocationID = locationID;
        DivisionID = divisionID;
        BelongsTo = belongsTo;
        RecordID = recordID;
        Flags = flags;
        ReceivedOnStartDate = receivedOnStartDate;
        ReceivedOnEndDate = receivedOnEndDate;
        CurrentPage = currentPage;
        PageSize = pageSize;
        SortBy = sortBy;
    }
    public bool? IsPurchased { get; set; }
    public string UNNumber { get; set; }
    public string Concentration { get; set; }
    public int? ConcentrationUnitID { get; set; }
    public string ItemCode { get; set; }
    public string Description { get; set; }
    public bool? Active { get; set; }
    public string Type { get; set; }
    public string SubType { get; set; }
    public string Manufacturer { get; set; }
    public decimal? DefaultCost { get; set; }
    public int? DefaultCurrencyID { get; set; }
    public int? DefaultQuantity { get; set; }
    public int? DefaultVendorID { get; set; }
    public string DefaultStorageLocation { get; set; }
    public int? DefaultUnitID { get; set; }
    public int? ThresholdMinQty { get; set; }
    public int? ThresholdMaxQty { get; set; }
    public string Barcode { get; set; }
    public bool? EnableInventory { get; set; }
    public int? LocationID { get; set; }
    public short? DivisionID { get; set; }
    public string BelongsTo { get; set; }
    public string RecordID { get; set; }
    public int? Flags { get; set; }
    public DateTime? ReceivedOnStartDate { get; set; }
    public DateTime? ReceivedOnEndDate { get; set; }
    public int? CurrentPage { get; set; }
    public int? PageSize { get; set; }
    public string SortBy { get; set; }
}

/// <summary>
/// Turns a GetConsumableSearchIdentity into a call to GetConsumableSearch and maps its camelCase
/// parameter names back to the identity's property names.
/// </summary>
internal sealed class GetConsumableSearchSelectionFactory : ISelectionFactory<GetConsumableSearchIdentity>,
IDbToBusinessEntityNameMapper
{
    /// <summary>
    /// Adds all 30 criteria on every call, unset ones included, so the procedure always receives
    /// the full parameter list regardless of which filters were set.
    /// </summary>
    public DbCommand ConstructSelectCommand(Database db, GetConsumableSearchIdentity domainObject)
    {
        const string storedProcName = "GetConsumableSearch";

        DbCommand command = db.GetStoredProcCommand(storedProcName);

        // Each DbType is chosen to match the nullable property type, for example Boolean for
        // bool?, Int16 for the short? DivisionID and Decimal for DefaultCost.
        db.AddInParameter(command, "isPurchased", DbType.Boolean, domainObject.IsPurchased);
        db.AddInParameter(command, "uNNumber", DbType.String, domainObject.UNNumber);
        db.AddInParameter(command, "concentration", DbType.String, domainObject.Concentration);
        db.AddInParameter(command, "concentrationUnitID", DbType.Int32, domainObject.ConcentrationUnitID);
        db.AddInParameter(command, "itemCode", DbType.String, domainObject.ItemCode);
        db.AddInParameter(command, "description", DbType.String, domainObject.Description);
        db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
        db.AddInParameter(command, "type", DbType.String, domainObject.Type);
        db.AddInParameter(command, "subType", DbType.String, domainObject.SubType);
        db.AddInParameter(command, "manufacturer", DbType.String, domainObject.Manufacturer);
        db.AddInParameter(command, "defaultCost", DbType.Decimal, domainObject.DefaultCost);
        db.AddInParameter(command, "defaultCurrencyID", DbType.Int32, domainObject.DefaultCurrencyID);
        db.AddInParameter(command, "defaultQuantity", DbType.Int32, domainObject.DefaultQuantity);
        db.AddInParameter(command, "defaultVendorID", DbType.Int32, domainObject.DefaultVendorID);
        db.AddInParameter(command, "defaultStorageLocation", DbType.String, domainObject.DefaultStorageLocation);
        db.AddInParameter(command, "defaultUnitID", DbType.Int32, domainObject.DefaultUnitID);
        db.AddInParameter(command, "thresholdMinQty", DbType.Int32, domainObject.ThresholdMinQty);
        db.AddInParameter(command, "thresholdMaxQty", DbType.Int32, domainObject.ThresholdMaxQty);
        db.AddInParameter(command, "barcode", DbType.String, domainObject.Barcode);
        db.AddInParameter(command, "enableInventory", DbType.Boolean, domainObject.EnableInventory);
        db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
        db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
        db.AddInParameter(command, "belongsTo", DbType.String, domainObject.BelongsTo);
        db.AddInParameter(command, "recordID", DbType.String, domainObject.RecordID);
        db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
        // The two received-on dates are sent separately; this code does not check that the start
        // date comes before the end date.
        db.AddInParameter(command, "receivedOnStartDate", DbType.DateTime, domainObject.ReceivedOnStartDate);
        db.AddInParameter(command, "receivedOnEndDate", DbType.DateTime, domainObject.ReceivedOnEndDate);
        // Paging and sort values are passed through unchanged for the procedure to apply.
        db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
        db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
        db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

        return command;
    }

    /// <summary>
    /// Every name added in ConstructSelectCommand must have a case here, and the reverse. A
    /// parameter renamed in one place but not the other will throw ArgumentException when the name
    /// is mapped.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {
            case "isPurchased":
                return "IsPurchased";
            case "uNNumber":
                return "UNNumber";
            case "concentration":
                return "Concentration";
            case "concentrationUnitID":
                return "ConcentrationUnitID";
            case "itemCode":
                return "ItemCode";
            case "description":
                return "Description";
            case "active":
                return "Active";
            case "type":
                return "Type";
            case "subType":
                return "SubType";
            case "manufacturer":
                return "Manufacturer";
            case "defaultCost":
                return "DefaultCost";
            case "defaultCurrencyID":
                return "DefaultCurrencyID";
            case "defaultQuantity":
                return "DefaultQuantity";
            case "defaultVendorID":
                return "DefaultVendorID";
            case "defaultStorageLocation":
                return "DefaultStorageLocation";
            case "defaultUnitID":
                return "DefaultUnitID";
            case "thresholdMinQty":
                return "ThresholdMinQty";
            case "thresholdMaxQty":
                return "ThresholdMaxQty";
            case "barcode":
                return "Barcode";
            case "enableInventory":
                return "EnableInventory";
            case "locationID":
                return "LocationID";
            case "divisionID":
                return "DivisionID";
            case "belongsTo":
                return "BelongsTo";
            case "recordID":
                return "RecordID";
            case "flags":
                return "Flags";
            case "receivedOnStartDate":
                return "ReceivedOnStartDate";
            case "receivedOnEndDate":
                return "ReceivedOnEndDate";
            case "currentPage":
                return "CurrentPage";
            case "pageSize":
                return "PageSize";
            case "sortBy":
                return "SortBy";
            // Any name outside the 30 known parameters, including a PascalCase spelling such as
            // "IsPurchased", throws.
            default:
                throw new ArgumentException(
                    (string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName)),
                    dbParameter);
        }
    }
}

/// <summary>
/// Reads the rows returned after XML batch processing: the six consumable columns of the other
/// readers plus ActionRequired.
/// </summary>
internal class ProcessManyConsumableXMLFactory : IDomainObjectFactory<Consumable>
{
    #region IDomainObjectFactory<Consumable> Members
    
    public Consumable Construct(IDataReader reader)
    {
        Consumable consumable = new Consumable();

        int ordinalConsumableID = reader.GetOrdinal("ConsumableID");
        if (!reader.IsDBNull(ordinalConsumableID))
        {
            consumable.ConsumableID = reader.GetInt32(ordinalConsumableID);
        }
        int ordinalIsPurchased = reader.GetOrdinal("IsPurchased");
        if (!reader.IsDBNull(ordinalIsPurchased))
        {
            consumable.IsPurchased = reader.GetBoolean(ordinalIsPurchased);
        }
        int ordinalUNNumber = reader.GetOrdinal("UNNumber");
        if (!reader.IsDBNull(ordinalUNNumber))
        {
            consumable.UNNumber = reader.GetString(ordinalUNNumber);
        }
        int ordinalType = reader.GetOrdinal("Type");
        if (!reader.IsDBNull(ordinalType))
        {
            consumable.Type = reader.GetString(ordinalType);
        }
        int ordinalConcentration = reader.GetOrdinal("Concentration");
        if (!reader.IsDBNull(ordinalConcentration))
        {
            consumable.Concentration = reader.GetString(ordinalConcentration);
        }
        int ordinalConcentrationUnitID = reader.GetOrdinal("ConcentrationUnitID");
        if (!reader.IsDBNull(ordinalConcentrationUnitID))
        {
            consumable.ConcentrationUnitID = reader.GetInt32(ordinalConcentrationUnitID);
        }
        // ActionRequired is read as a string and stored as-is; its values come from the procedure.
        int ordinalActionRequired = reader.GetOrdinal("ActionRequired");
        if (!reader.IsDBNull(ordinalActionRequired))
        {
            consumable.ActionRequired = reader.GetString(ordinalActionRequired);
        }

        return consumable;
    }
    
    #endregion
}

/// <summary>
/// Sends a caller-built XML string to ProcessManyConsumableXML as its only argument.
/// </summary>
internal sealed class ProcessManyConsumableXMLSelectionFactory : ISelectionFactory<string>,
IDbToBusinessEntityNameMapper
{
    public DbCommand ConstructSelectCommand(Database db, string itemXML)
    {
        const string storedProcName = "ProcessManyConsumableXML";

        DbCommand cmd = db.GetStoredProcCommand(storedProcName);

        // The XML travels as DbType.String; it is not parsed or checked here, so malformed XML is
        // only detected by the database.
        db.AddInParameter(cmd, "XML", DbType.String, itemXML);

        return cmd;
    }

    /// <summary>
    /// Only "XML" is recognised, mapping to itself.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {
            case "XML":
                return "XML";
            default:
                // Unlike the other mappers, this one throws with the parameter name as the
                // exception message instead of the formatted resource message.
                throw new ArgumentException(dbParameter);
        }
    }
}
}
