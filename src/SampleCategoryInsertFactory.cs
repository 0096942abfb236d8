/*
 * Builds the InsertSampleCategory command from a SampleCategory, writes the generated key back
 * into the entity, and maps input parameter names to property names. The expected order is
 * ConstructInsertCommand, then execution of the command, then SetNewID. SetNewID reads an output
 * parameter that only holds a value after the procedure has run. Members without a value still get
 * a parameter, added through the overload that takes no value, so the command always carries nine
 * inputs plus the key output.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
#region Navigation
// Class SampleCategoryInsertFactory  - line 17
// Constructor SampleCategoryInsertFactory() - line 19
// Method ConstructInsertCommand(Database, SampleCategory) - line 21
// Method SetNewID(Database, DbCommand, SampleCategory) - line 95
// Method MapDbParameterToBusinessEntityProperty(System.string) - line 102
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SampleCategoryInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SampleCategory>
    {
        #region IInsertFactory Members

        public DbCommand ConstructInsertCommand(Database db, SampleCategory sampleCategory)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertSampleCategory");
            
			
			
			// Each optional member follows the same pattern: HasValue or a null test chooses
			// between adding the parameter with or without a value, but the parameter is never
			// skipped.
			if (!sampleCategory.Active.HasValue)
			{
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
			
			if (!sampleCategory.CreatedOn.HasValue)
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
			
			if (!sampleCategory.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
            else
            {
			    db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, sampleCategory.LastUpdatedOn);
            }
			
			// LocationID is added directly, without the null branch the other inputs go through.
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, sampleCategory.LocationID);
			if (sampleCategory.SampleCategoryDescription == null)
			{
				db.AddInParameter(dbCommand, "sampleCategoryDescription", DbType.String);
			}
            else
            {
			    db.AddInParameter(dbCommand, "sampleCategoryDescription", DbType.String, sampleCategory.SampleCategoryDescription);
            }
			// sampleCategoryID is declared as an output, not an input; the procedure fills it and
			// SetNewID reads it after execution.
			db.AddOutParameter(dbCommand, "sampleCategoryID", DbType.Int32, sampleCategory.SampleCategoryID);
			if (sampleCategory.SampleCategoryName == null)
			{
				db.AddInParameter(dbCommand, "sampleCategoryName", DbType.String);
			}
            else
            {
			    db.AddInParameter(dbCommand, "sampleCategoryName", DbType.String, sampleCategory.SampleCategoryName);
            }

            if (!sampleCategory.SampleCategoryFlags.HasValue)
            {
                db.AddInParameter(dbCommand, "sampleCategoryFlags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleCategoryFlags", DbType.Int32, sampleCategory.SampleCategoryFlags);
            }

            return dbCommand;
        }

        public void SetNewID(Database db, DbCommand command, SampleCategory sampleCategory)
        {
			// The unboxing cast needs the output to hold an int. If the procedure leaves it NULL,
			// the value is DBNull and the cast throws InvalidCastException before the entity is
			// changed.
			int newID = (int)db.GetParameterValue(command, "sampleCategoryID");
            // The entity passed in is changed in place, so every reference to it sees the new key.
            sampleCategory.SampleCategoryID = newID;
        }
        #endregion



        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // For example, sampleCategoryName maps to SampleCategoryName. The nine cases match the
            // nine input names; the output name sampleCategoryID and any other string throw
            // ArgumentException with that string as its message.
            switch (dbParameter)
            {
              				case "active": return "Active";
				case "createdBy": return "CreatedBy";
				case "createdOn": return "CreatedOn";
				case "lastUpdatedBy": return "LastUpdatedBy";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "locationID": return "LocationID";
				case "sampleCategoryDescription": return "SampleCategoryDescription";
				case "sampleCategoryName": return "SampleCategoryName";
                case "sampleCategoryFlags": return "SampleCategoryFlags";
				default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion


    }
}
