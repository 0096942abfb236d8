/*
 * Turns the current row of a result set into a new WorkCenter, reading one column at a time.
 * Construct finds each column's position by name. When the column holds a database NULL it skips
 * it, so the property keeps the value a new WorkCenter starts with; otherwise it reads the value
 * with the getter that matches the property's type. The caller must already have moved the reader
 * onto a row, and Construct neither advances nor closes it, building one object per call.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromWorkCenterFactory : IDomainObjectFactory<WorkCenter>
	{
		/// <summary>
		/// Column positions are looked up again on every call, so the procedure may return its
		/// columns in any order. All fourteen names read below must be present, though, or
		/// GetOrdinal throws before the object is returned.
		/// </summary>
		public WorkCenter Construct(IDataReader reader)
		{
			WorkCenter domainObject = new WorkCenter();
			
			int WorkCenterIDColumnIndex = reader.GetOrdinal("WorkCenterID");
			// The NULL check comes before the typed read because the typed getters throw on a
			// database NULL instead of returning a default.
			if (!reader.IsDBNull(WorkCenterIDColumnIndex)) domainObject.WorkCenterID = reader.GetInt32(WorkCenterIDColumnIndex);
			
			int WorkCenterNameColumnIndex = reader.GetOrdinal("WorkCenterName");
			if (!reader.IsDBNull(WorkCenterNameColumnIndex)) domainObject.WorkCenterName = reader.GetString(WorkCenterNameColumnIndex);
			
			int WorkCenterTypeIDColumnIndex = reader.GetOrdinal("WorkCenterTypeID");
			if (!reader.IsDBNull(WorkCenterTypeIDColumnIndex)) domainObject.WorkCenterTypeID = reader.GetInt32(WorkCenterTypeIDColumnIndex);
			
			int RoutingColumnIndex = reader.GetOrdinal("Routing");
			if (!reader.IsDBNull(RoutingColumnIndex)) domainObject.Routing = reader.GetString(RoutingColumnIndex);
			
			int LocationIDColumnIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(LocationIDColumnIndex)) domainObject.LocationID = reader.GetInt32(LocationIDColumnIndex);
			
			int PreviousWorkCenterIDColumnIndex = reader.GetOrdinal("PreviousWorkCenterID");
			if (!reader.IsDBNull(PreviousWorkCenterIDColumnIndex)) domainObject.PreviousWorkCenterID = reader.GetInt32(PreviousWorkCenterIDColumnIndex);
			
			int NextWorkCenterIDColumnIndex = reader.GetOrdinal("NextWorkCenterID");
			if (!reader.IsDBNull(NextWorkCenterIDColumnIndex)) domainObject.NextWorkCenterID = reader.GetInt32(NextWorkCenterIDColumnIndex);
			
			int ActiveColumnIndex = reader.GetOrdinal("Active");
			// The typed getters do not convert between types: a column whose database type differs
			// from the getter, such as an integer in Active, makes the read throw.
			if (!reader.IsDBNull(ActiveColumnIndex)) domainObject.Active = reader.GetBoolean(ActiveColumnIndex);
			
			int FlagsColumnIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(FlagsColumnIndex)) domainObject.Flags = reader.GetInt32(FlagsColumnIndex);
			
			int LastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(LastUpdatedOnColumnIndex)) domainObject.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnColumnIndex);
			
			int LastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(LastUpdatedByColumnIndex)) domainObject.LastUpdatedBy = reader.GetString(LastUpdatedByColumnIndex);
			
			int CreatedOnColumnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(CreatedOnColumnIndex)) domainObject.CreatedOn = reader.GetDateTime(CreatedOnColumnIndex);
			
			int CreatedByColumnIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(CreatedByColumnIndex)) domainObject.CreatedBy = reader.GetString(CreatedByColumnIndex);
			
			int CapacityColumnIndex = reader.GetOrdinal("Capacity");
			if (!reader.IsDBNull(CapacityColumnIndex)) domainObject.Capacity = reader.GetInt32(CapacityColumnIndex);
			
			return domainObject;
		}
	}
}
