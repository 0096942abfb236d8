/*
 * Builds the stored-procedure command that updates one sample category row from a SampleCategory
 * entity, and turns the procedure's camelCase parameter names back into the entity's property
 * names. ConstructUpdateCommand declares the same ten parameters whether or not their properties
 * are set, and MapDbParameterToBusinessEntityProperty accepts exactly those ten names, so adding a
 * column means changing both methods together.
 */
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class SampleCategoryUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SampleCategory>
	{
		#region IUpdateFactory<SampleCategory> Members

		/// <summary>
		/// Returns the command without running it. Each nullable property goes through the same
		/// two-way choice, so the parameter list is the same for every entity.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, SampleCategory sampleCategory)
		{
			// Define the database command and type
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateSampleCategory");

			// Add In parameters
			if (sampleCategory.Active == null)
			{
				// A null property still declares its parameter, through the overload that takes no
				// value, so the parameter exists even when there is nothing to send.
				db.AddInParameter(dbCommand, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean, sampleCategory.Active);
			}
			if (sampleCategory.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, sampleCategory.CreatedBy);
			}
			if (sampleCategory.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, sampleCategory.CreatedOn);
			}
			if (sampleCategory.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, sampleCategory.LastUpdatedBy);
			}
			if (sampleCategory.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, sampleCategory.LastUpdatedOn);
			}
			// LocationID, like SampleCategoryID below, is passed straight through with no null
			// branch.
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, sampleCategory.LocationID);
			if (sampleCategory.SampleCategoryDescription == null)
			{
				db.AddInParameter(dbCommand, "sampleCategoryDescription", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "sampleCategoryDescription", DbType.String, sampleCategory.SampleCategoryDescription);
			}
			db.AddInParameter(dbCommand, "sampleCategoryID", DbType.Int32, sampleCategory.SampleCategoryID);
			if (sampleCategory.SampleCategoryName == null)
			{
				db.AddInParameter(dbCommand, "sampleCategoryName", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "sampleCategoryName", DbType.String, sampleCategory.SampleCategoryName);
			}
				            
			if (sampleCategory.SampleCategoryFlags == null)
			{
				db.AddInParameter(dbCommand, "sampleCategoryFlags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "sampleCategoryFlags", DbType.Int32, sampleCategory.SampleCategoryFlags);
			}
			return dbCommand;
		}
	
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Turns a parameter name taken from a database error back into the property it came from,
		/// e.g. "lastUpdatedOn" gives "LastUpdatedOn". Matching is case-sensitive, so
		/// "LastUpdatedOn" itself finds no case.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{ 
				case "active":
				    return "Active";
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
				case "sampleCategoryDescription":
				    return "SampleCategoryDescription";
				case "sampleCategoryID":
				    return "SampleCategoryID";
				case "sampleCategoryName":
					return "SampleCategoryName";
				case "sampleCategoryFlags":
					return "SampleCategoryFlags";
			}

			// Any name outside the ten cases, including null, ends here, with that name passed as
			// the exception's message argument.
			throw new System.ArgumentException(dbParameter);
		}
	
		#endregion
	}
}
