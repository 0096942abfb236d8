using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	///<summary>
	/// Factory for constructing an insert command for a Crusher business entity.
	///</summary>
	internal sealed class CrusherInsertFactory :
		IDbToBusinessEntityNameMapper,
		IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.Crusher>
	{
		///<summary>
		/// Constructor.
		///</summary>
		public CrusherInsertFactory() {}
		
		///<summary>
		/// Constructs an insert command for the given business entity.
		///</summary>
		///<param name="db">The database instance to use.</param>
		///<param name="crusher">The Crusher whose values should be used during the insert.</param>
		///<returns><see cref="DbCommand"/> representing the insert command.</returns>
		public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.Crusher crusher)
		{
			// The order of parameters has no effect on the call; the stored procedure binds them
			// by name.
			DbCommand dbCmd = db.GetStoredProcCommand("InsertCrusher");

			// A null Active is still sent, as a Boolean parameter with no value, so the call
			// always has the same parameter set.
			if(crusher.Active == null)
			{
				db.AddInParameter(dbCmd, "active", System.Data.DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCmd, "active", System.Data.DbType.Boolean, crusher.Active);
			}

			// crusherID is an output parameter; its value is read back by SetNewID once the
			// command has run.
			db.AddOutParameter(dbCmd,"crusherID", System.Data.DbType.Int32, crusher.CrusherID);

			if(crusher.CrusherName == null)
			{
				db.AddInParameter(dbCmd, "crusherName", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCmd, "crusherName", System.Data.DbType.String, crusher.CrusherName);
			}

			if(crusher.CrusherDescription == null)
			{
				db.AddInParameter(dbCmd, "crusherDescription", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCmd, "crusherDescription", System.Data.DbType.String, crusher.CrusherDescription);
			}

			if(crusher.CreatedBy == null)
			{
				db.AddInParameter(dbCmd, "createdBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCmd, "createdBy", System.Data.DbType.String, crusher.CreatedBy);
			}

			if(crusher.CreatedOn == null)
			{
				db.AddInParameter(dbCmd, "createdOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCmd, "createdOn", System.Data.DbType.DateTime, crusher.CreatedOn);
			}

			if(crusher.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCmd, "lastUpdatedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCmd, "lastUpdatedBy", System.Data.DbType.String, crusher.LastUpdatedBy);
			}

			if(crusher.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCmd, "lastUpdatedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCmd, "lastUpdatedOn", System.Data.DbType.DateTime, crusher.LastUpdatedOn);
			}

			// LocationID has no null branch and is sent exactly as held.
			db.AddInParameter(dbCmd, "locationID", System.Data.DbType.Int32, crusher.LocationID);


			return dbCmd;
		} // ConstructInsertCommand().

		///<summary>
		/// Sets the new PK value of the given business entity after an insert occurs.
		///</summary>
		///<param name="db">The database instance being used.</param>
		///<param name="command">The executed <see cref="DbCommand"/>.</param>
		///<param name="crusher">The Crusher whose PK value should be set.</param>
		public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.Crusher crusher)
		{
			// The cast to int requires the procedure to set crusherID; if it comes back as DBNull
			// the cast throws an InvalidCastException.
			int crusherID = (int) db.GetParameterValue(command, "crusherID");
			crusher.CrusherID = crusherID;
		} // SetNewID().
		
		///<summary>
		/// Maps the given database parameter name to its coresponding business entity property name.
		///</summary>
		///<param name="dbParameter">The name of the database parameter to be mapped.</param>
		///<returns>The name of the business entity property coresponding to the given database parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// crusherID is deliberately absent from this map because on insert it is an output
			// parameter; a validation error naming it would throw an ArgumentException.
			switch(dbParameter)
			{
				case "active":
					return "Active";
				case "crusherName":
					return "CrusherName";
				case "crusherDescription":
					return "CrusherDescription";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
			
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		} // MapDbParameterToBusinessEntityProperty().
	} // class
} // namespace
