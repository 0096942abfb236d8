/*
 * Turns rows from the instrument workflow manager stored procedures into InstrumentWorkflowManager
 * objects, and builds the commands that fetch them. A selection factory creates the
 * stored-procedure command for one query. The matching domain factory is then given a reader
 * positioned on a row and copies its columns into a new entity. The mappers turn database
 * parameter names back into names for error reporting and throw ArgumentException for any name
 * they don't recognise. The search identity gathers nullable search criteria and paging settings
 * into one object.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Maps one row of the get-all result to an entity. The by-ID and search factories read the
	/// same columns with identical code, so a column change has to be made in all three.
	/// </summary>
	internal class GetAllFromInstrumentWorkflowManagerFactory : IDomainObjectFactory<InstrumentWorkflowManager>
	{
	    /// <summary>
	    /// Finds each column by name, not by position, so the column order in the result set
	    /// doesn't matter. Every named column must be present, though, or GetOrdinal fails. Each
	    /// typed getter also needs the column to hold a matching type: GetBoolean for Active,
	    /// GetInt32 for the IDs and Flags, GetDateTime for the timestamps, GetString for the text
	    /// columns.
	    /// </summary>
	    public InstrumentWorkflowManager Construct(IDataReader reader)
	    {
		    // A fresh entity per row, so no two rows share state.
		    InstrumentWorkflowManager instrumentWorkflowManager = new InstrumentWorkflowManager();

            int activeIndex = reader.GetOrdinal("Active");
		    // The null check must come before the typed read, because the typed getters can't be
		    // called on a null column. A null column is skipped, so the property keeps whatever
		    // value the new entity started with.
		    if (!reader.IsDBNull(activeIndex))
		    {
			    instrumentWorkflowManager.Active = reader.GetBoolean(activeIndex);
		    }
            int createdByIndex = reader.GetOrdinal("CreatedBy");
		    if (!reader.IsDBNull(createdByIndex))
		    {
			    instrumentWorkflowManager.CreatedBy = reader.GetString(createdByIndex);
		    }
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
		    if (!reader.IsDBNull(createdOnIndex))
		    {
			    instrumentWorkflowManager.CreatedOn = reader.GetDateTime(createdOnIndex);
		    }
            // Flags is copied as a plain Int32; no bits are interpreted here.
            int flagsIndex = reader.GetOrdinal("Flags");
		    if (!reader.IsDBNull(flagsIndex))
		    {
			    instrumentWorkflowManager.Flags = reader.GetInt32(flagsIndex);
		    }
            int instrumentTypeIDIndex = reader.GetOrdinal("InstrumentTypeID");
		    if (!reader.IsDBNull(instrumentTypeIDIndex))
		    {
			    instrumentWorkflowManager.InstrumentTypeID = reader.GetInt32(instrumentTypeIDIndex);
		    }
            int instrumentWorkflowManagerDescriptionIndex = reader.GetOrdinal("InstrumentWorkflowManagerDescription");
		    if (!reader.IsDBNull(instrumentWorkflowManagerDescriptionIndex))
		    {
			    instrumentWorkflowManager.InstrumentWorkflowManagerDescription = reader.GetString(instrumentWorkflowManagerDescriptionIndex);
		    }
            int instrumentWorkflowManagerIDIndex = reader.GetOrdinal("InstrumentWorkflowManagerID");
		    if (!reader.IsDBNull(instrumentWorkflowManagerIDIndex))
		    {
			    instrumentWorkflowManager.InstrumentWorkflowManagerID = reader.GetInt32(instrumentWorkflowManagerIDIndex);
		    }
            int instrumentWorkflowManagerNameIndex = reader.GetOrdinal("InstrumentWorkflowManagerName");
		    if (!reader.IsDBNull(instrumentWorkflowManagerNameIndex))
		    {
			    instrumentWorkflowManager.InstrumentWorkflowManagerName = reader.GetString(instrumentWorkflowManagerNameIndex);
		    }
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
		    if (!reader.IsDBNull(lastUpdatedByIndex))
		    {
			    instrumentWorkflowManager.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
		    }
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
		    if (!reader.IsDBNull(lastUpdatedOnIndex))
		    {
			    instrumentWorkflowManager.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
		    }
            int locationIDIndex = reader.GetOrdinal("LocationID");
		    if (!reader.IsDBNull(locationIDIndex))
		    {
			    instrumentWorkflowManager.LocationID = reader.GetInt32(locationIDIndex);
		    }

		    // The entity is returned even when every column was null, in which case it holds only
		    // its starting values.
		    return instrumentWorkflowManager;
	    }


	}

	/// <summary>
	/// Selection factory for the get-all query. It adds no parameters, so the NullableIdentity
	/// argument is ignored. No parameter name can legitimately reach the mapper either, which is
	/// why the mapper below throws for every input.
	/// </summary>
	internal sealed class GetAllFromInstrumentWorkflowManagerSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetAllFromInstrumentWorkflowManagerSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
		    // The procedure is run with no parameters at all.
		    return db.GetStoredProcCommand("GetAllFromInstrumentWorkflowManager");
	    }

	    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	    {
            // The format call has no arguments, so the message is the resource text unchanged.
            // dbParameter becomes the exception's parameter name, not part of the message.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
	    }


	}

	/// <summary>
	/// Same column mapping as the get-all factory, applied to the row returned by the lookup by ID.
	/// </summary>
	internal class GetInstrumentWorkflowManagerByInstrumentWorkflowManagerIDFactory : IDomainObjectFactory<InstrumentWorkflowManager>
	{
	    public InstrumentWorkflowManager Construct(IDataReader reader)
	    {
		    InstrumentWorkflowManager instrumentWorkflowManager = new InstrumentWorkflowManager();

            int activeIndex = reader.GetOrdinal("Active");
		    if (!reader.IsDBNull(activeIndex))
		    {
			    instrumentWorkflowManager.Active = reader.GetBoolean(activeIndex);
		    }
            int createdByIndex = reader.GetOrdinal("CreatedBy");
		    if (!reader.IsDBNull(createdByIndex))
		    {
			    instrumentWorkflowManager.CreatedBy = reader.GetString(createdByIndex);
		    }
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
		    if (!reader.IsDBNull(createdOnIndex))
		    {
			    instrumentWorkflowManager.CreatedOn = reader.GetDateTime(createdOnIndex);
		    }
            int flagsIndex = reader.GetOrdinal("Flags");
		    if (!reader.IsDBNull(flagsIndex))
		    {
			    instrumentWorkflowManager.Flags = reader.GetInt32(flagsIndex);
		    }
            int instrumentTypeIDIndex = reader.GetOrdinal("InstrumentTypeID");
		    if (!reader.IsDBNull(instrumentTypeIDIndex))
		    {
			    instrumentWorkflowManager.InstrumentTypeID = reader.GetInt32(instrumentTypeIDIndex);
		    }
            int instrumentWorkflowManagerDescriptionIndex = reader.GetOrdinal("InstrumentWorkflowManagerDescription");
		    if (!reader.IsDBNull(instrumentWorkflowManagerDescriptionIndex))
		    {
			    instrumentWorkflowManager.InstrumentWorkflowManagerDescription = reader.GetString(instrumentWorkflowManagerDescriptionIndex);
		    }
            int instrumentWorkflowManagerIDIndex = reader.GetOrdinal("InstrumentWorkflowManagerID");
		    if (!reader.IsDBNull(instrumentWorkflowManagerIDIndex))
		    {
			    instrumentWorkflowManager.InstrumentWorkflowManagerID = reader.GetInt32(instrumentWorkflowManagerIDIndex);
		    }
            int instrumentWorkflowManagerNameIndex = reader.GetOrdinal("InstrumentWorkflowManagerName");
		    if (!reader.IsDBNull(instrumentWorkflowManagerNameIndex))
		    {
			    instrumentWorkflowManager.InstrumentWorkflowManagerName = reader.GetString(instrumentWorkflowManagerNameIndex);
		    }
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
		    if (!reader.IsDBNull(lastUpdatedByIndex))
		    {
			    instrumentWorkflowManager.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
		    }
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
		    if (!reader.IsDBNull(lastUpdatedOnIndex))
		    {
			    instrumentWorkflowManager.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
		    }
            int locationIDIndex = reader.GetOrdinal("LocationID");
		    if (!reader.IsDBNull(locationIDIndex))
		    {
			    instrumentWorkflowManager.LocationID = reader.GetInt32(locationIDIndex);
		    }

		    return instrumentWorkflowManager;
	    }


	}

	/// <summary>
	/// Builds the lookup-by-ID command with a single Int32 input parameter.
	/// </summary>
	internal sealed class GetInstrumentWorkflowManagerByInstrumentWorkflowManagerIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		public GetInstrumentWorkflowManagerByInstrumentWorkflowManagerIDSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Database db, int instrumentWorkflowManagerID)
		{
		    DbCommand dbCommand = db.GetStoredProcCommand("GetInstrumentWorkflowManagerByInstrumentWorkflowManagerID");

		    // This name has to match the stored procedure's parameter and the one name the mapper
		    // below accepts.
		    db.AddInParameter(dbCommand, "instrumentWorkflowManagerID", DbType.Int32, instrumentWorkflowManagerID);

            return dbCommand;
	    }

	    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	    {
		    // The one known parameter comes back with its spelling unchanged rather than as a
		    // property name in different case. Any other name, including null, falls through to
		    // the exception.
		    if (dbParameter == "instrumentWorkflowManagerID") return "instrumentWorkflowManagerID";
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
	    }


	}

	/// <summary>
	/// Reads search-result rows, which carry an RCount column besides the entity columns. A result
	/// set without RCount makes GetOrdinal fail here, so this factory only fits rows shaped like
	/// the search procedure's.
	/// </summary>
	internal class GetInstrumentWorkflowManagerSearchFactory : IDomainObjectFactory<InstrumentWorkflowManager>
	{
	    public InstrumentWorkflowManager Construct(IDataReader reader)
	    {
		    InstrumentWorkflowManager instrumentWorkflowManager = new InstrumentWorkflowManager();

            // RCount is read first, but because every lookup is by name, this order has no effect
            // on the result.
            int rCountIndex = reader.GetOrdinal("RCount");
		    if (!reader.IsDBNull(rCountIndex))
		    {
			    instrumentWorkflowManager.RCount = reader.GetInt32(rCountIndex);
		    }
            int activeIndex = reader.GetOrdinal("Active");
		    if (!reader.IsDBNull(activeIndex))
		    {
			    instrumentWorkflowManager.Active = reader.GetBoolean(activeIndex);
		    }
            int createdByIndex = reader.GetOrdinal("CreatedBy");
		    if (!reader.IsDBNull(createdByIndex))
		    {
			    instrumentWorkflowManager.CreatedBy = reader.GetString(createdByIndex);
		    }
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
		    if (!reader.IsDBNull(createdOnIndex))
		    {
			    instrumentWorkflowManager.CreatedOn = reader.GetDateTime(createdOnIndex);
		    }
            int flagsIndex = reader.GetOrdinal("Flags");
		    if (!reader.IsDBNull(flagsIndex))
		    {
			    instrumentWorkflowManager.Flags = reader.GetInt32(flagsIndex);
		    }
            int instrumentTypeIDIndex = reader.GetOrdinal("InstrumentTypeID");
		    if (!reader.IsDBNull(instrumentTypeIDIndex))
		    {
			    instrumentWorkflowManager.InstrumentTypeID = reader.GetInt32(instrumentTypeIDIndex);
		    }
            int instrumentWorkflowManagerDescriptionIndex = reader.GetOrdinal("InstrumentWorkflowManagerDescription");
		    if (!reader.IsDBNull(instrumentWorkflowManagerDescriptionIndex))
		    {
			    instrumentWorkflowManager.InstrumentWorkflowManagerDescription = reader.GetString(instrumentWorkflowManagerDescriptionIndex);
		    }
            int instrumentWorkflowManagerIDIndex = reader.GetOrdinal("InstrumentWorkflowManagerID");
		    if (!reader.IsDBNull(instrumentWorkflowManagerIDIndex))
		    {
			    instrumentWorkflowManager.InstrumentWorkflowManagerID = reader.GetInt32(instrumentWorkflowManagerIDIndex);
		    }
            int instrumentWorkflowManagerNameIndex = reader.GetOrdinal("InstrumentWorkflowManagerName");
		    if (!reader.IsDBNull(instrumentWorkflowManagerNameIndex))
		    {
			    instrumentWorkflowManager.InstrumentWorkflowManagerName = reader.GetString(instrumentWorkflowManagerNameIndex);
		    }
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
		    if (!reader.IsDBNull(lastUpdatedByIndex))
		    {
			    instrumentWorkflowManager.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
		    }
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
		    if (!reader.IsDBNull(lastUpdatedOnIndex))
		    {
			    instrumentWorkflowManager.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
		    }
            int locationIDIndex = reader.GetOrdinal("LocationID");
		    if (!reader.IsDBNull(locationIDIndex))
		    {
			    instrumentWorkflowManager.LocationID = reader.GetInt32(locationIDIndex);
		    }

		    return instrumentWorkflowManager;
	    }


	}

	/// <summary>
	/// Holds every search criterion plus the paging and sort settings as one value. Each property
	/// is nullable or a string, so any of them can be left unset.
	/// </summary>
	internal class GetInstrumentWorkflowManagerSearchIdentity
	{
	    /// <summary>
	    /// The constructor takes locationID first, while the properties are declared with Flags
	    /// first. Values are assigned by name, so callers must follow the argument order shown
	    /// here, not the property order.
	    /// </summary>
	    public GetInstrumentWorkflowManagerSearchIdentity(int? locationID, int? flags, int? flagsOperator, int? instrumentTypeID, string instrumentWorkflowManagerName, string instrumentWorkflowManagerDescription, bool? active, int? currentPage, int? pageSize, string sortBy)
	    {
		    Flags = flags;
		    FlagsOperator = flagsOperator;
		    LocationID = locationID;
		    InstrumentTypeID = instrumentTypeID;
		    InstrumentWorkflowManagerName = instrumentWorkflowManagerName;
		    InstrumentWorkflowManagerDescription = instrumentWorkflowManagerDescription;
		    Active = active;
		    CurrentPage = currentPage;
		    PageSize = pageSize;
		    SortBy = sortBy;
	    }

	    public int? Flags { get; set; }

	    public int? FlagsOperator { get; set; }

	    public int? LocationID { get; set; }

	    public int? InstrumentTypeID { get; set; }

	    public string InstrumentWorkflowManagerName { get; set; }

	    public string InstrumentWorkflowManagerDescription { get; set; }

	    public bool? Active { get; set; }

	    public int? CurrentPage { get; set; }

	    public int? PageSize { get; set; }

	    public string SortBy { get; set; }
	}
}
