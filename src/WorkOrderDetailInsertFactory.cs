/*
 * Builds the insert command for a WorkOrderDetail and, after it has run, copies the generated key
 * back into the entity. ConstructInsertCommand adds one input parameter per entity field to the
 * "InsertWorkOrderDetail" stored procedure, plus an Int32 output parameter for the new key.
 * SetNewID reads that output after execution, so the two must be called in that order on the same
 * command. The name mapper turns the procedure's parameter names back into entity property names.
 * The repository uses it when the database reports a validation error that names a parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements both interfaces so one instance can build the command and also act as the mapper
    /// passed to the repository's SqlException handling.
    /// </summary>
    internal sealed class WorkOrderDetailInsertFactory : IDbToBusinessEntityNameMapper,
        IInsertFactory<WorkOrderDetail>
	{
		public WorkOrderDetailInsertFactory()
		{
		}
        #region IInsertFactory Members
        /// <summary>
        /// Each optional field follows one pattern: if the nullable value or string reference is
        /// null, the overload without a value is used; otherwise the value itself is passed. For
        /// example, Cost = 12.50 adds "cost" as Decimal 12.50, while Cost = null adds "cost" with
        /// no value attached. The parameter is declared either way, so the procedure always
        /// receives the full set of names.
        /// </summary>
        public System.Data.Common.DbCommand ConstructInsertCommand(Database db, WorkOrderDetail workOrderDetail)
		{

            DbCommand dbCommand = db.GetStoredProcCommand( "InsertWorkOrderDetail" );
// WorkOrderID is passed without any null check, so it is always sent as a value.
db.AddInParameter( dbCommand, "workOrderID", System.Data.DbType.Int32, workOrderDetail.WorkOrderID );
if ( !workOrderDetail.Cost.HasValue )
	db.AddInParameter(dbCommand, "cost", System.Data.DbType.Decimal );
else
	db.AddInParameter( dbCommand, "cost", System.Data.DbType.Decimal, workOrderDetail.Cost.Value );

if ( !workOrderDetail.CurrencyID.HasValue )
	db.AddInParameter(dbCommand, "currencyID", System.Data.DbType.Int32 );
else
	db.AddInParameter( dbCommand, "currencyID", System.Data.DbType.Int32, workOrderDetail.CurrencyID.Value );

// StatusID, like WorkOrderID and Active, is sent directly with no null branch.
db.AddInParameter( dbCommand, "statusID", System.Data.DbType.Int32, workOrderDetail.StatusID );

// Strings are tested against null only; an empty string is sent as an empty value, not treated as
// missing.
if ( workOrderDetail.BelongsTo == null )
	db.AddInParameter(dbCommand, "belongsTo", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "belongsTo", System.Data.DbType.String, workOrderDetail.BelongsTo );

if ( workOrderDetail.RecordID == null )
	db.AddInParameter(dbCommand, "recordID", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "recordID", System.Data.DbType.String, workOrderDetail.RecordID );

if ( workOrderDetail.Description == null )
	db.AddInParameter(dbCommand, "description", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "description", System.Data.DbType.String, workOrderDetail.Description );

if ( !workOrderDetail.CreatedOn.HasValue )
	db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime );
else
	db.AddInParameter( dbCommand, "createdOn", System.Data.DbType.DateTime, workOrderDetail.CreatedOn.Value );

if ( workOrderDetail.CreatedBy == null )
	db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "createdBy", System.Data.DbType.String, workOrderDetail.CreatedBy );

if ( !workOrderDetail.LastUpdatedOn.HasValue )
	db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime );
else
	db.AddInParameter( dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, workOrderDetail.LastUpdatedOn.Value );

if ( workOrderDetail.LastUpdatedBy == null )
	db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "lastUpdatedBy", System.Data.DbType.String, workOrderDetail.LastUpdatedBy );

if ( workOrderDetail.PerformedBy == null )
	db.AddInParameter(dbCommand, "performedBy", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "performedBy", System.Data.DbType.String, workOrderDetail.PerformedBy );

if ( !workOrderDetail.PerformedOn.HasValue )
	db.AddInParameter(dbCommand, "performedOn", System.Data.DbType.DateTime );
else
	db.AddInParameter( dbCommand, "performedOn", System.Data.DbType.DateTime, workOrderDetail.PerformedOn.Value );

// Active is always sent as a Boolean value.
db.AddInParameter( dbCommand, "active", System.Data.DbType.Boolean, workOrderDetail.Active );

if ( !workOrderDetail.Flags.HasValue )
	db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32 );
else
	db.AddInParameter( dbCommand, "flags", System.Data.DbType.Int32, workOrderDetail.Flags.Value );

if ( workOrderDetail.PONumber == null )
	db.AddInParameter(dbCommand, "pONumber", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "pONumber", System.Data.DbType.String, workOrderDetail.PONumber );

if ( !workOrderDetail.PartID.HasValue )
	db.AddInParameter(dbCommand, "partID", System.Data.DbType.Int32 );
else
	db.AddInParameter( dbCommand, "partID", System.Data.DbType.Int32, workOrderDetail.PartID.Value );

if ( !workOrderDetail.CancelledOn.HasValue )
	db.AddInParameter(dbCommand, "cancelledOn", System.Data.DbType.DateTime );
else
	db.AddInParameter( dbCommand, "cancelledOn", System.Data.DbType.DateTime, workOrderDetail.CancelledOn.Value );

if ( workOrderDetail.CancelledBy == null )
	db.AddInParameter(dbCommand, "cancelledBy", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "cancelledBy", System.Data.DbType.String, workOrderDetail.CancelledBy );

if ( workOrderDetail.ReceivedBy == null )
	db.AddInParameter(dbCommand, "receivedBy", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "receivedBy", System.Data.DbType.String, workOrderDetail.ReceivedBy );

if ( !workOrderDetail.ReceivedOn.HasValue )
	db.AddInParameter(dbCommand, "receivedOn", System.Data.DbType.DateTime );
else
	db.AddInParameter( dbCommand, "receivedOn", System.Data.DbType.DateTime, workOrderDetail.ReceivedOn.Value );

if ( workOrderDetail.Type == null )
	db.AddInParameter(dbCommand, "type", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "type", System.Data.DbType.String, workOrderDetail.Type );

if ( !workOrderDetail.POAmount.HasValue )
	db.AddInParameter(dbCommand, "pOAmount", System.Data.DbType.Decimal );
else
	db.AddInParameter( dbCommand, "pOAmount", System.Data.DbType.Decimal, workOrderDetail.POAmount.Value );

if ( workOrderDetail.POType == null )
	db.AddInParameter(dbCommand, "pOType", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "pOType", System.Data.DbType.String, workOrderDetail.POType );

if ( workOrderDetail.AffectedMethods == null )
	db.AddInParameter(dbCommand, "affectedMethods", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "affectedMethods", System.Data.DbType.String, workOrderDetail.AffectedMethods );

if ( workOrderDetail.TaskToPerform == null )
	db.AddInParameter(dbCommand, "taskToPerform", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "taskToPerform", System.Data.DbType.String, workOrderDetail.TaskToPerform );

if ( workOrderDetail.AssignedTo == null )
	db.AddInParameter(dbCommand, "assignedTo", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "assignedTo", System.Data.DbType.String, workOrderDetail.AssignedTo );

if ( workOrderDetail.AssignedBy == null )
	db.AddInParameter(dbCommand, "assignedBy", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "assignedBy", System.Data.DbType.String, workOrderDetail.AssignedBy );

if ( !workOrderDetail.AssignedOn.HasValue )
	db.AddInParameter(dbCommand, "assignedOn", System.Data.DbType.DateTime );
else
	db.AddInParameter( dbCommand, "assignedOn", System.Data.DbType.DateTime, workOrderDetail.AssignedOn.Value );

if ( workOrderDetail.Problem == null )
	db.AddInParameter(dbCommand, "problem", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "problem", System.Data.DbType.String, workOrderDetail.Problem );

if ( workOrderDetail.Action == null )
	db.AddInParameter(dbCommand, "action", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "action", System.Data.DbType.String, workOrderDetail.Action );

if ( workOrderDetail.TaskCategory == null )
	db.AddInParameter(dbCommand, "taskCategory", System.Data.DbType.String );
else
	db.AddInParameter( dbCommand, "taskCategory", System.Data.DbType.String, workOrderDetail.TaskCategory );

            // The output parameter is sized 4, the byte width of an Int32. It receives the key the
            // procedure generates, which SetNewID reads later.
            db.AddOutParameter(dbCommand, "workOrderDetailID", DbType.Int32, 4);
            return dbCommand;
		}

		/// <summary>
		/// Must run after the command from ConstructInsertCommand has executed, because the output
		/// value exists only then.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, WorkOrderDetail workOrderDetail)
		{
			int newID;
			// The value is unboxed straight to int, so a DB null in the output parameter makes the
			// cast throw InvalidCastException.
			newID = (int)db.GetParameterValue(command, "WorkOrderDetailID");
			// The entity passed in is changed in place; nothing is returned.
			workOrderDetail.WorkOrderDetailID = newID;
		}

        #endregion IInsertFactory Members

		#region IDbToBusinessEntityNameMapper Member

		/// <summary>
		/// Maps a stored-procedure parameter name, as used when the command was built, to the
		/// WorkOrderDetail property it came from; for example, "pONumber" becomes "PONumber".
		/// Matching is exact and case-sensitive, so "PONumber" or "ponumber" fall through to the
		/// default case.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
                      switch ( dbParameter )
            {
// The key is listed even though the insert adds it only as an output parameter, so an error naming
// it can still be mapped.
case "workOrderDetailID":
	return "WorkOrderDetailID";
case "workOrderID":
	return "WorkOrderID";
case "cost":
	return "Cost";
case "currencyID":
	return "CurrencyID";
case "statusID":
	return "StatusID";
case "belongsTo":
	return "BelongsTo";
case "recordID":
	return "RecordID";
case "description":
	return "Description";
case "createdOn":
	return "CreatedOn";
case "createdBy":
	return "CreatedBy";
case "lastUpdatedOn":
	return "LastUpdatedOn";
case "lastUpdatedBy":
	return "LastUpdatedBy";
case "performedBy":
	return "PerformedBy";
case "performedOn":
	return "PerformedOn";
case "active":
	return "Active";
case "flags":
	return "Flags";
case "pONumber":
	return "PONumber";
case "partID":
	return "PartID";
case "cancelledOn":
	return "CancelledOn";
case "cancelledBy":
	return "CancelledBy";
case "receivedBy":
	return "ReceivedBy";
case "receivedOn":
	return "ReceivedOn";
case "type":
	return "Type";
case "pOAmount":
	return "POAmount";
case "pOType":
	return "POType";
case "affectedMethods":
	return "AffectedMethods";
case "taskToPerform":
	return "TaskToPerform";
case "assignedTo":
	return "AssignedTo";
case "assignedBy":
	return "AssignedBy";
case "assignedOn":
	return "AssignedOn";
case "problem":
	return "Problem";
case "action":
	return "Action";
case "taskCategory":
	return "TaskCategory";
// Any name not listed throws an ArgumentException whose parameter name is the unmatched name. When
// this is called while building a validation exception, the ArgumentException escapes in its
// place.
default:
	throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName ),  dbParameter );
            }
            
		}

		#endregion
	}

}
