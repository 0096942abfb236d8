using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is responsible for building the update command required to update the parameters of this SQCRunConditionStaging data object using the Microsoft Enterprise Library it also maps the database fields to the domain object fields.
    /// </summary>
    /// <remarks>This class is automatically generated.</remarks>
	internal class SQCRunConditionStagingUpdateFactory : IUpdateFactory<SQCRunConditionStaging>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// This method creates the update command require to update this SQCRunConditionStaging in the database.
		/// </summary>
        /// <param name="db">Instance of a Microsoft Enterprise Library Database class used to create the instance of the command.</param>
		/// <param name="sQCRunConditionStaging">Represents the SQCRunConditionStaging business object providing the values to be updated.</param> 
		/// <returns>A DbCommand that has been generated to update this SQCRunConditionStaging with the correct parameters.</returns>
		public DbCommand ConstructUpdateCommand(Database db, SQCRunConditionStaging sQCRunConditionStaging)
		{
			// Each business-entity property maps to one named parameter of
			// UpdateSQCRunConditionStaging, so a renamed procedure parameter must also be renamed
			// here and in MapDbParameterToBusinessEntityProperty.
			DbCommand command = db.GetStoredProcCommand("UpdateSQCRunConditionStaging");

			// The key is always passed with its value, so the procedure can tell which row to
			// change.
			db.AddInParameter(command, "sQCRunConditionStagingID", DbType.Int64, sQCRunConditionStaging.SQCRunConditionStagingID);
			// When a property is null, the parameter is still added but without a value. The
			// procedure then always receives the full parameter list, and the column gets no value
			// from this object.
			if ((sQCRunConditionStaging.TestID == null))
				db.AddInParameter(command, "testID", DbType.Int64);
			else
				db.AddInParameter(command, "testID", DbType.Int64, sQCRunConditionStaging.TestID);
			if ((sQCRunConditionStaging.Status == null))
				db.AddInParameter(command, "status", DbType.String);
			else
				db.AddInParameter(command, "status", DbType.String, sQCRunConditionStaging.Status);
			// DivisionID is sent as Int16. A division value must fit in a short, or it will fail
			// when the command runs.
			if ((sQCRunConditionStaging.DivisionID == null))
				db.AddInParameter(command, "divisionID", DbType.Int16);
			else
				db.AddInParameter(command, "divisionID", DbType.Int16, sQCRunConditionStaging.DivisionID);
			if ((sQCRunConditionStaging.LocationID == null))
				db.AddInParameter(command, "locationID", DbType.Int32);
			else
				db.AddInParameter(command, "locationID", DbType.Int32, sQCRunConditionStaging.LocationID);
			if ((sQCRunConditionStaging.DigestCode == null))
				db.AddInParameter(command, "digestCode", DbType.String);
			else
				db.AddInParameter(command, "digestCode", DbType.String, sQCRunConditionStaging.DigestCode);
			if ((sQCRunConditionStaging.InstrumentID == null))
				db.AddInParameter(command, "instrumentID", DbType.Int32);
			else
				db.AddInParameter(command, "instrumentID", DbType.Int32, sQCRunConditionStaging.InstrumentID);
			if ((sQCRunConditionStaging.ProcessedBy == null))
				db.AddInParameter(command, "processedBy", DbType.String);
			else
				db.AddInParameter(command, "processedBy", DbType.String, sQCRunConditionStaging.ProcessedBy);
			// ProcessedOn, CreatedOn and LastUpdatedOn are sent as the object's own values, so
			// this command sets no timestamp itself.
			if ((sQCRunConditionStaging.ProcessedOn == null))
				db.AddInParameter(command, "processedOn", DbType.DateTime);
			else
				db.AddInParameter(command, "processedOn", DbType.DateTime, sQCRunConditionStaging.ProcessedOn);
			if ((sQCRunConditionStaging.Flags == null))
				db.AddInParameter(command, "flags", DbType.Int32);
			else
				db.AddInParameter(command, "flags", DbType.Int32, sQCRunConditionStaging.Flags);
			if ((sQCRunConditionStaging.CreatedOn == null))
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn", DbType.DateTime, sQCRunConditionStaging.CreatedOn);
			if ((sQCRunConditionStaging.CreatedBy == null))
				db.AddInParameter(command, "createdBy", DbType.String);
			else
				db.AddInParameter(command, "createdBy", DbType.String, sQCRunConditionStaging.CreatedBy);
			if ((sQCRunConditionStaging.LastUpdatedOn == null))
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, sQCRunConditionStaging.LastUpdatedOn);
			if ((sQCRunConditionStaging.LastUpdatedBy == null))
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, sQCRunConditionStaging.LastUpdatedBy);
			if ((sQCRunConditionStaging.SchemeID == null))
				db.AddInParameter(command, "schemeID", DbType.Int32);
			else
				db.AddInParameter(command, "schemeID", DbType.Int32, sQCRunConditionStaging.SchemeID);

            // The command is only built here. The caller executes it and disposes of it.
            return command;
		}

		/// <summary>
		/// This method maps the database parameter names to the corresponding domain object property name.
		/// </summary>
		/// <param name="dbParameter">The name of the database procedure parameter.</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The names are case-sensitive and must match the parameter names used in
			// ConstructUpdateCommand exactly. Any other name throws ArgumentException.
			switch(dbParameter)
			{
                case "sQCRunConditionStagingID":
                    return "SQCRunConditionStagingID";
                case "testID":
                    return "TestID";
                case "status":
                    return "Status";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "digestCode":
                    return "DigestCode";
                case "instrumentID":
                    return "InstrumentID";
                case "processedBy":
                    return "ProcessedBy";
                case "processedOn":
                    return "ProcessedOn";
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
                case "schemeID":
                    return "SchemeID";
				default:
				{
					// Developer, either you spelt the name of the parameter wrong or this is not the right class.
					throw new ArgumentException( String.Format( CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), dbParameter );
				}
			}
		}

    }
}
