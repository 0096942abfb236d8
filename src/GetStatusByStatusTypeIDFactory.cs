using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	//
	// Summary:
	//		A factory for constructing Status business entities in LIMS...
	//
	//      Maps the results of a Status stored procedure 
	//      to the parameters of the Status business entity in LIMS...  The results of
	//      each Status stored procedure are used to populate a  Status and return
	//      it to the Status class when it calls a Get stored procedure.
	//
	//
	internal sealed class GetStatusByStatusTypeIDFactory : IDomainObjectFactory<Status>
	{
		//
		// Summary
		//      Constructor for the factory, doesn't take any parameters.	
		//
		public GetStatusByStatusTypeIDFactory() { }


		//
		// Summary
		//      Populates a new StatusByStatusType instance from a single record of data from the database.
		//
		// Parameters
		//      reader - the reader used to access data tier (database) information.
		//
		// Returns
		//      A populated StatusByStatusType business object.
		//
		public Status Construct(IDataReader reader)
		{
			// Columns that are DBNull leave the matching property at the value a new Status starts
			// with.
			Status domainObject = new Status();

			// Look up the values returned by their ordinal, as opposed to their name, and use the strong typed
			// mechanisms of the IDataReader interface.  This has the benefit of performance over repeated name 
			// lookups for each column.
			int CreatedByIndex = reader.GetOrdinal("CreatedBy");
			// Each column is checked for DBNull before the typed getter, because GetString and the
			// like throw on a null value.
			if (!reader.IsDBNull(CreatedByIndex))
			{
				domainObject.CreatedBy = reader.GetString(CreatedByIndex);
			}

			// GetOrdinal throws if the result set lacks a column, so the procedure must return
			// every column read here.
			int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(CreatedOnIndex))
			{
				domainObject.CreatedOn = reader.GetDateTime(CreatedOnIndex);
			}

			// GetInt32 requires an int column; a column of another integer type raises an invalid
			// cast exception.
			int FlagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(FlagsIndex))
			{
				domainObject.Flags = reader.GetInt32(FlagsIndex);
			}

			int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(LastUpdatedByIndex))
			{
				domainObject.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
			}

			int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(LastUpdatedOnIndex))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
			}

			int LocationIDIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(LocationIDIndex))
			{
				domainObject.LocationID = reader.GetInt32(LocationIDIndex);
			}

			int StatusIDIndex = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(StatusIDIndex))
			{
				domainObject.StatusID = reader.GetInt32(StatusIDIndex);
			}

			int StatusNameIndex = reader.GetOrdinal("StatusName");
			if (!reader.IsDBNull(StatusNameIndex))
			{
				domainObject.StatusName = reader.GetString(StatusNameIndex);
			}

			int StatusColorIndex = reader.GetOrdinal("StatusColor");
			if (!reader.IsDBNull(StatusColorIndex))
			{
				domainObject.StatusColor = reader.GetString(StatusColorIndex);
			}

			// StatusTypeID comes back in each row even though it was the filter, so every row
			// carries the same value.
			int StatusTypeIDIndex = reader.GetOrdinal("StatusTypeID");
			if (!reader.IsDBNull(StatusTypeIDIndex))
			{
				domainObject.StatusTypeID = reader.GetInt32(StatusTypeIDIndex);
			}

			int StatusAbbreviationIndex = reader.GetOrdinal("StatusAbbreviation");
			if (!reader.IsDBNull(StatusAbbreviationIndex))
			{
				domainObject.StatusAbbreviation = reader.GetString(StatusAbbreviationIndex);
			}

			return domainObject;
		}
	}
}
