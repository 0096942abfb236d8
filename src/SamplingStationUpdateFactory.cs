/*
 * Builds the UpdateSamplingStation stored-procedure call from a SamplingStation and maps parameter
 * names back to entity properties for error reporting. The row is identified by SamplingStationID,
 * sent as an input, and every other column is resent from the entity. What the procedure receives
 * is therefore the entity's full current state, nulls included. SamplingStationRepository.Save
 * passes one instance both to base.Save and to HandleSqlException.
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
#region SamplingStationUpdateFactory
	
	/// <summary>
	/// Holds no fields, so a new instance per Save call is enough and the same object doubles as
	/// the error mapper.
	/// </summary>
	internal class SamplingStationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory< SamplingStation >
	{
		#region IUpdateFactory<SamplingStation> Members
	
		public DbCommand ConstructUpdateCommand(Database db, SamplingStation samplingStation)
		{
			var cmd = db.GetStoredProcCommand("UpdateSamplingStation");
			// SamplingStationID has no null branch, so whatever ID the entity holds is sent as the
			// key.
			db.AddInParameter(cmd, "samplingStationID", DbType.Int32, samplingStation.SamplingStationID);
			// Nullable properties use the overload without a value when null and the one with the
			// value otherwise, the same pattern the insert factory uses.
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
			// CreatedOn and CreatedBy are resent on every update from the entity, like the other
			// fields, and nothing here stamps the time or user.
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
			// No output parameter is added, so unlike the insert factory there is nothing to read
			// back after execution.
			return cmd;
		}
	
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Covers the same names as the insert mapper, with samplingStationID included as an input
		/// here. For example, an error naming "divisionID" resolves to "DivisionID", and an
		/// unlisted name throws ArgumentException.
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
