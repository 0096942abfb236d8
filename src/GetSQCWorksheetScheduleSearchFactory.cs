/*
 * Maps one row of a paged search result onto a new SQCWorksheetSchedule.
 * GetSQCWorksheetScheduleSearchSelectionFactory builds the search command from a
 * GetSQCWorksheetScheduleSearchIdentity that carries filter, page and sort values. Each row of
 * that search must carry an RCount column in addition to the eleven schedule columns, and
 * Construct copies all twelve onto the entity. The caller positions the reader on each row; this
 * method only reads from it.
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
    /// This class is responsible for constructing a SQCWorksheetSchedule domain object based on the values passed into it from the database via the DataReader.
    /// </summary>
    /// <remarks>This class is automatically generated.</remarks>
	internal class GetSQCWorksheetScheduleSearchFactory : IDomainObjectFactory<SQCWorksheetSchedule> 
	{

		/// <summary>
		/// This method constructs an instance of SQCWorksheetSchedule from the passed in DataReader instance.
		/// </summary>
		/// <param name="reader">A DataReader object instance containing the information required to construct the desired domain object instance.</param>
        public SQCWorksheetSchedule Construct(IDataReader reader)
		{			
			// One new entity per row. A column that is NULL leaves the matching property at the
			// value a new instance starts with.
			SQCWorksheetSchedule sQCWorksheetSchedule = new SQCWorksheetSchedule();

			// RCount is the one column here that the get-all and by-ID factories do not read. It
			// is stored on the entity next to the row's own data, so every search row must supply
			// it or GetOrdinal throws.
			int sQCWorksheetScheduleRCountColumn = reader.GetOrdinal( "RCount" );
			// RCount is read as a 32-bit integer, so the search must return it as that type. A
			// 64-bit count column would make GetInt32 throw.
			if(reader.IsDBNull(sQCWorksheetScheduleRCountColumn) == false)
				sQCWorksheetSchedule.RCount = reader.GetInt32(sQCWorksheetScheduleRCountColumn);

			// Name-based lookup keeps this working if the search puts RCount or any other column
			// in a different position.
			int sQCWorksheetScheduleSQCWorksheetScheduleIDColumn = reader.GetOrdinal( "SQCWorksheetScheduleID" );
			if(reader.IsDBNull(sQCWorksheetScheduleSQCWorksheetScheduleIDColumn) == false)
				sQCWorksheetSchedule.SQCWorksheetScheduleID = reader.GetInt64(sQCWorksheetScheduleSQCWorksheetScheduleIDColumn);

			int sQCWorksheetScheduleNameColumn = reader.GetOrdinal( "Name" );
			if(reader.IsDBNull(sQCWorksheetScheduleNameColumn) == false)
				sQCWorksheetSchedule.Name = reader.GetString(sQCWorksheetScheduleNameColumn);

			int sQCWorksheetScheduleDescriptionColumn = reader.GetOrdinal( "Description" );
			if(reader.IsDBNull(sQCWorksheetScheduleDescriptionColumn) == false)
				sQCWorksheetSchedule.Description = reader.GetString(sQCWorksheetScheduleDescriptionColumn);

			int sQCWorksheetScheduleActiveColumn = reader.GetOrdinal( "Active" );
			if(reader.IsDBNull(sQCWorksheetScheduleActiveColumn) == false)
				sQCWorksheetSchedule.Active = reader.GetBoolean(sQCWorksheetScheduleActiveColumn);

			int sQCWorksheetScheduleFlagsColumn = reader.GetOrdinal( "Flags" );
			if(reader.IsDBNull(sQCWorksheetScheduleFlagsColumn) == false)
				sQCWorksheetSchedule.Flags = reader.GetInt32(sQCWorksheetScheduleFlagsColumn);

			int sQCWorksheetScheduleLocationIDColumn = reader.GetOrdinal( "LocationID" );
			if(reader.IsDBNull(sQCWorksheetScheduleLocationIDColumn) == false)
				sQCWorksheetSchedule.LocationID = reader.GetInt32(sQCWorksheetScheduleLocationIDColumn);

			// GetInt16 matches the Int16 type that the selection factory uses for the divisionID
			// filter. A wider column type here fails the read.
			int sQCWorksheetScheduleDivisionIDColumn = reader.GetOrdinal( "DivisionID" );
			if(reader.IsDBNull(sQCWorksheetScheduleDivisionIDColumn) == false)
				sQCWorksheetSchedule.DivisionID = reader.GetInt16(sQCWorksheetScheduleDivisionIDColumn);

			int sQCWorksheetScheduleCreatedByColumn = reader.GetOrdinal( "CreatedBy" );
			if(reader.IsDBNull(sQCWorksheetScheduleCreatedByColumn) == false)
				sQCWorksheetSchedule.CreatedBy = reader.GetString(sQCWorksheetScheduleCreatedByColumn);

			// The NULL check keeps GetDateTime from being called on an empty CreatedOn. Calling it
			// there would throw instead of leaving the date unset.
			int sQCWorksheetScheduleCreatedOnColumn = reader.GetOrdinal( "CreatedOn" );
			if(reader.IsDBNull(sQCWorksheetScheduleCreatedOnColumn) == false)
				sQCWorksheetSchedule.CreatedOn = reader.GetDateTime(sQCWorksheetScheduleCreatedOnColumn);

			int sQCWorksheetScheduleLastUpdatedByColumn = reader.GetOrdinal( "LastUpdatedBy" );
			if(reader.IsDBNull(sQCWorksheetScheduleLastUpdatedByColumn) == false)
				sQCWorksheetSchedule.LastUpdatedBy = reader.GetString(sQCWorksheetScheduleLastUpdatedByColumn);

			int sQCWorksheetScheduleLastUpdatedOnColumn = reader.GetOrdinal( "LastUpdatedOn" );
			if(reader.IsDBNull(sQCWorksheetScheduleLastUpdatedOnColumn) == false)
				sQCWorksheetSchedule.LastUpdatedOn = reader.GetDateTime(sQCWorksheetScheduleLastUpdatedOnColumn);

			// Returned whether or not any column held data. A row with only RCount 40 set yields
			// an entity whose other properties are all at their starting values.
			return sQCWorksheetSchedule;
		}

	}
}
