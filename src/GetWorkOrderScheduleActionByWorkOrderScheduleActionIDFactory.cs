/*
 * Builds a WorkOrderScheduleAction from the current reader row for the lookup by
 * WorkOrderScheduleActionID. It reads the same six columns as
 * GetAllFromWorkOrderScheduleActionFactory. Each column is found by name and skipped when it is DB
 * null, so that property keeps the value the constructor gave it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetWorkOrderScheduleActionByWorkOrderScheduleActionIDFactory : IDomainObjectFactory<WorkOrderScheduleAction>
    {
		#region IDomainObjectFactory Members

		/// <summary>
		/// Reads only the row the reader is positioned on and does not advance it.
		/// </summary>
		public WorkOrderScheduleAction Construct(IDataReader reader)
		{
			WorkOrderScheduleAction workOrderScheduleAction = new WorkOrderScheduleAction();
            
// A column missing from the result set makes GetOrdinal throw, rather than leaving the property at
// its default.
int workOrderScheduleActionIDFieldOrdinalPosition = reader.GetOrdinal( "WorkOrderScheduleActionID" );
if ( !reader.IsDBNull(workOrderScheduleActionIDFieldOrdinalPosition) )
    workOrderScheduleAction.WorkOrderScheduleActionID = reader.GetInt32(workOrderScheduleActionIDFieldOrdinalPosition);
int workOrderScheduleIDFieldOrdinalPosition = reader.GetOrdinal( "WorkOrderScheduleID" );
if ( !reader.IsDBNull(workOrderScheduleIDFieldOrdinalPosition) )
    workOrderScheduleAction.WorkOrderScheduleID = reader.GetInt32(workOrderScheduleIDFieldOrdinalPosition);
int executionDateTimeFieldOrdinalPosition = reader.GetOrdinal( "ExecutionDateTime" );
// GetDateTime does no conversion, so ExecutionDateTime must arrive as a date/time column.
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

			// The object is returned even if every column was null; in that case it holds only its
			// constructor defaults.
			return workOrderScheduleAction;
		}

		#endregion
    }
}
