/*
 * Builds one WorkOrderScheduleAction from the reader row the caller has already moved to. Each of
 * six columns is looked up by name and copied into the matching property only when it is not DB
 * null. A null column leaves that property at whatever value the new object was constructed with.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromWorkOrderScheduleActionFactory : IDomainObjectFactory<WorkOrderScheduleAction>
	{
		/// <summary>
		/// Reads only the row the reader is currently on; it neither advances nor closes the
		/// reader.
		/// </summary>
		public WorkOrderScheduleAction Construct(IDataReader reader)
		{
			WorkOrderScheduleAction workOrderScheduleAction = new WorkOrderScheduleAction();
            
// Looking up the ordinal by name means the column order in the result set does not matter, but a
// missing column makes GetOrdinal throw.
int workOrderScheduleActionIDFieldOrdinalPosition = reader.GetOrdinal( "WorkOrderScheduleActionID" );
if ( !reader.IsDBNull(workOrderScheduleActionIDFieldOrdinalPosition) )
    workOrderScheduleAction.WorkOrderScheduleActionID = reader.GetInt32(workOrderScheduleActionIDFieldOrdinalPosition);
int workOrderScheduleIDFieldOrdinalPosition = reader.GetOrdinal( "WorkOrderScheduleID" );
if ( !reader.IsDBNull(workOrderScheduleIDFieldOrdinalPosition) )
    workOrderScheduleAction.WorkOrderScheduleID = reader.GetInt32(workOrderScheduleIDFieldOrdinalPosition);
// GetDateTime and GetInt32 do not convert, so each column must come back with the matching
// database type or the read throws.
int executionDateTimeFieldOrdinalPosition = reader.GetOrdinal( "ExecutionDateTime" );
if ( !reader.IsDBNull(executionDateTimeFieldOrdinalPosition) )
    workOrderScheduleAction.ExecutionDateTime = reader.GetDateTime(executionDateTimeFieldOrdinalPosition);
int workOrderIDFieldOrdinalPosition = reader.GetOrdinal( "WorkOrderID" );
if ( !reader.IsDBNull(workOrderIDFieldOrdinalPosition) )
    workOrderScheduleAction.WorkOrderID = reader.GetInt32(workOrderIDFieldOrdinalPosition);
int taskIDFieldOrdinalPosition = reader.GetOrdinal( "TaskID" );
if ( !reader.IsDBNull(taskIDFieldOrdinalPosition) )
    workOrderScheduleAction.TaskID = reader.GetInt32(taskIDFieldOrdinalPosition);
int flagsFieldOrdinalPosition = reader.GetOrdinal( "Flags" );
if ( !reader.IsDBNull(flagsFieldOrdinalPosition) )
    workOrderScheduleAction.Flags = reader.GetInt32(flagsFieldOrdinalPosition);

			return workOrderScheduleAction;
		}
	}
}
