using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	///<summary>
	/// Factory for constructing an update command for a Crusher business entity.
	///</summary>
	internal class CrusherUpdateFactory :
		IDbToBusinessEntityNameMapper,
		IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.Crusher>
	{
		///<summary>
		/// Constructor.
		///</summary>
		public CrusherUpdateFactory() {}
			
		///<summary>
		/// Constructs an update command for the given business entity.
		///</summary>
		///<param name="db">The database instance to use.</param>
		///<param name="crusher">The Crusher whose values should be used during the update.</param>
		///<returns><see cref="DbCommand"/> representing the update command.</returns>
		public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.Crusher crusher)
		{
			// UpdateCrusher receives every field, including the created fields, so the entity must
			// carry its current values and not just the changed ones.
			DbCommand dbCmd = db.GetStoredProcCommand("UpdateCrusher");
			if(crusher.Active == null)
			{
				db.AddInParameter(dbCmd, "active", System.Data.DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCmd, "active", System.Data.DbType.Boolean, crusher.Active);
			}
			
			// crusherID is an input here, unlike the insert, and identifies the row to update.
			db.AddInParameter(dbCmd, "crusherID", System.Data.DbType.Int32, crusher.CrusherID);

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
		} // ConstructUpdateCommand().
		
		///<summary>
		/// Maps the given database parameter name to its coresponding business entity property name.
		///</summary>
		///<param name="dbParameter">The name of the database parameter to be mapped.</param>
		///<returns>The name of the business entity property coresponding to the given database parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Unlike the other mappers, this one maps "crusherID" to "CrusherID" with an
			// upper-case C.
			switch(dbParameter)
			{
				case "active":
					return "Active";
				case "crusherID":
					return "CrusherID";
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
			
				// An unmapped name throws an ArgumentException, which replaces the validation
				// error being translated.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		} // MapDbParameterToBusinessEntityProperty().
	} // class
} // namespace
