/*
 * Builds the InsertSamplingStation stored-procedure call from a SamplingStation and, once the
 * command has run, copies the generated key back onto the entity. ConstructInsertCommand adds one
 * input parameter per writable column plus an output parameter named samplingStationID, and
 * SetNewID reads that output. The mapper also covers the output name, so a validation error naming
 * any parameter resolves to a property.
 */
using System;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
#region SamplingStationInsertFactory
	
	internal sealed class SamplingStationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SamplingStation>
	{
		#region IInsertFactory<SamplingStation> Members
	
		/// <summary>
		/// Each nullable property picks one of two AddInParameter overloads: the one without a
		/// value when the property is null, and the one with the value otherwise.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, SamplingStation samplingStation)
		{
			var cmd = db.GetStoredProcCommand("InsertSamplingStation");
			// When LoadPortID is null, the parameter is declared with its type only and no value
			// is assigned here.
			if ( samplingStation.LoadPortID == null )
				db.AddInParameter(cmd, "loadPortID", DbType.Int32);
			else
				db.AddInParameter(cmd, "loadPortID", DbType.Int32, samplingStation.LoadPortID);
			if ( samplingStation.SamplingStationName == null )
				db.AddInParameter(cmd, "samplingStationName", DbType.String);
			else
				db.AddInParameter(cmd, "samplingStationName", DbType.String, samplingStation.SamplingStationName);
			if ( samplingStation.SamplingStationDescription == null )
				db.AddInParameter(cmd, "samplingStationDescription", DbType.String);
			else
				db.AddInParameter(cmd, "samplingStationDescription", DbType.String, samplingStation.SamplingStationDescription);
			if ( samplingStation.Active == null )
				db.AddInParameter(cmd, "active", DbType.Boolean);
			else
				db.AddInParameter(cmd, "active", DbType.Boolean, samplingStation.Active);
			if ( samplingStation.Flags == null )
				db.AddInParameter(cmd, "flags", DbType.Int32);
			else
				db.AddInParameter(cmd, "flags", DbType.Int32, samplingStation.Flags);
			// Audit fields are sent from the entity as they are, and nothing in this method stamps
			// the current time or user.
			if ( samplingStation.CreatedOn == null )
	    		db.AddInParameter(cmd, "createdOn", DbType.DateTime);
	    	else
	    		db.AddInParameter(cmd, "createdOn", DbType.DateTime, samplingStation.CreatedOn);
	    	if ( samplingStation.CreatedBy == null )
	    		db.AddInParameter(cmd, "createdBy", DbType.String);
	    	else
	    		db.AddInParameter(cmd, "createdBy", DbType.String, samplingStation.CreatedBy);
	    	if ( samplingStation.LastUpdatedOn == null )
	    		db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
	    	else
	    		db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, samplingStation.LastUpdatedOn);
	    	if ( samplingStation.LastUpdatedBy == null )
	    		db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
	    	else
	    		db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, samplingStation.LastUpdatedBy);
			if ( samplingStation.DivisionID == null )
				db.AddInParameter(cmd, "divisionID", DbType.Int16);
			else
				db.AddInParameter(cmd, "divisionID", DbType.Int16, samplingStation.DivisionID);
			// The procedure writes the new key into this output parameter; SamplingStationID is
			// not sent as an input.
			db.AddOutParameter(cmd, "samplingStationID", DbType.Int32, samplingStation.SamplingStationID);
			return cmd;
		}
	
		/// <summary>
		/// Must run after the insert command has executed, on that same command object, because
		/// only then does the output parameter hold the generated key.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, SamplingStation samplingStation)
		{
			// Unboxing to Int32 throws InvalidCastException if the output parameter came back as
			// DBNull.
			Int32 samplingStationID = (Int32)db.GetParameterValue(command, "samplingStationID");
			samplingStation.SamplingStationID = samplingStationID;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Matching is exact and case-sensitive; for example, "createdBy" maps to "CreatedBy", and
		/// any name not listed throws ArgumentException.
		/// </summary>
		public String MapDbParameterToBusinessEntityProperty(String dbParameter)
		{
			switch(dbParameter)
			{
				case "samplingStationID":
					return "SamplingStationID";
				case "loadPortID":
					return "LoadPortID";
				case "samplingStationName":
					return "SamplingStationName";
				case "samplingStationDescription":
					return "SamplingStationDescription";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "divisionID":
					return "DivisionID";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
#endregion
}
