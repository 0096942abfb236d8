/*
 * Turns the current row of an IDataReader into a new SQCWorksheetSchedule by reading eleven
 * columns one after another. Each column is found by name, checked for NULL and then read with a
 * getter of one fixed type. The caller owns the reader and must already have moved it onto a row.
 * Construct neither advances nor closes it, so it can be called once for each row while the caller
 * walks a result set.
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
	internal class GetAllFromSQCWorksheetScheduleFactory : IDomainObjectFactory<SQCWorksheetSchedule> 
	{

		/// <summary>
		/// This method constructs an instance of SQCWorksheetSchedule from the passed in DataReader instance.
		/// </summary>
		/// <param name="reader">A DataReader object instance containing the information required to construct the desired domain object instance.</param>
        public SQCWorksheetSchedule Construct( IDataReader reader )
		{			
			// A fresh instance is built on every call, so values from an earlier row cannot carry
			// over. A property whose column is NULL keeps whatever value a newly constructed
			// object starts with.
			SQCWorksheetSchedule sQCWorksheetSchedule = new SQCWorksheetSchedule();

			// Columns are located by name rather than position, so the result set may list them in
			// any order. A column missing from the result set makes GetOrdinal throw instead of
			// being skipped.
			int sQCWorksheetScheduleIDColumn = reader.GetOrdinal( "SQCWorksheetScheduleID" );
			// The NULL test has to come before the typed read, because GetInt64 and the other
			// typed getters fail on a DBNull value.
			if(reader.IsDBNull(sQCWorksheetScheduleIDColumn) == false)
				sQCWorksheetSchedule.SQCWorksheetScheduleID = reader.GetInt64(sQCWorksheetScheduleIDColumn);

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

			// GetInt16 needs a 16-bit column. If the column comes back as a 32-bit integer, the
			// read throws InvalidCastException instead of narrowing the value.
			int sQCWorksheetScheduleDivisionIDColumn = reader.GetOrdinal( "DivisionID" );
			if(reader.IsDBNull(sQCWorksheetScheduleDivisionIDColumn) == false)
				sQCWorksheetSchedule.DivisionID = reader.GetInt16(sQCWorksheetScheduleDivisionIDColumn);

			int sQCWorksheetScheduleCreatedByColumn = reader.GetOrdinal( "CreatedBy" );
			if(reader.IsDBNull(sQCWorksheetScheduleCreatedByColumn) == false)
				sQCWorksheetSchedule.CreatedBy = reader.GetString(sQCWorksheetScheduleCreatedByColumn);

			int sQCWorksheetScheduleCreatedOnColumn = reader.GetOrdinal( "CreatedOn" );
			if(reader.IsDBNull(sQCWorksheetScheduleCreatedOnColumn) == false)
				sQCWorksheetSchedule.CreatedOn = reader.GetDateTime(sQCWorksheetScheduleCreatedOnColumn);

			int sQCWorksheetScheduleLastUpdatedByColumn = reader.GetOrdinal( "LastUpdatedBy" );
			if(reader.IsDBNull(sQCWorksheetScheduleLastUpdatedByColumn) == false)
				sQCWorksheetSchedule.LastUpdatedBy = reader.GetString(sQCWorksheetScheduleLastUpdatedByColumn);

			int sQCWorksheetScheduleLastUpdatedOnColumn = reader.GetOrdinal( "LastUpdatedOn" );
			if(reader.IsDBNull(sQCWorksheetScheduleLastUpdatedOnColumn) == false)
				sQCWorksheetSchedule.LastUpdatedOn = reader.GetDateTime(sQCWorksheetScheduleLastUpdatedOnColumn);

			// The object is returned even if every column was NULL. For example, a row whose only
			// non-NULL value is Name "A" yields an object with just Name set.
			return sQCWorksheetSchedule;
		}

	}
}
