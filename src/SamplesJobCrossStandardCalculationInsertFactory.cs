namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Factory for inserting the domain object <see cref="SamplesJobCrossStandardCalculation"/>.
    /// </summary>
    internal sealed class SamplesJobCrossStandardCalculationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SamplesJobCrossStandardCalculation>
    {
        /// <summary>
        /// Initializes a new instance of the SamplesJobCrossStandardCalculationInsertFactory class.
        /// </summary>
        public SamplesJobCrossStandardCalculationInsertFactory()
        {
        }

        /// <summary>
        /// Constructs the insert command for inserting the samplesJobCrossStandardCalculation.
        /// </summary>
        /// <param name="db">The instance of the database.</param>
        /// <param name="samplesJobCrossStandardCalculation">The <see cref="SamplesJobCrossStandardCalculation"/> entity to be inserted.</param>
        /// <returns>
        /// The constructed insert command, ready to be executed.
        /// </returns>
        public DbCommand ConstructInsertCommand(Database db, SamplesJobCrossStandardCalculation samplesJobCrossStandardCalculation)
        {
            // The new ID comes back through an output parameter, not a result set.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertSamplesJobCrossStandardCalculation");
            
            // These three IDs are bound with no null check.
            db.AddInParameter(dbCommand, "crossStandardCalculationTemplateID", DbType.Int64, samplesJobCrossStandardCalculation.CrossStandardCalculationTemplateID);
			db.AddInParameter(dbCommand, "jobID", DbType.Int64, samplesJobCrossStandardCalculation.JobID);
			db.AddInParameter(dbCommand, "sampleID", DbType.Int64, samplesJobCrossStandardCalculation.SampleID);
			

            // Nullable fields are declared in both branches so that the procedure always receives
            // its full parameter list.
            if (samplesJobCrossStandardCalculation.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, samplesJobCrossStandardCalculation.Flags);
            }

            if (samplesJobCrossStandardCalculation.LocationID == null)
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, samplesJobCrossStandardCalculation.LocationID);
            }

            if (samplesJobCrossStandardCalculation.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, samplesJobCrossStandardCalculation.CreatedBy);
            }

            if (samplesJobCrossStandardCalculation.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, samplesJobCrossStandardCalculation.CreatedOn);
            }

            if (samplesJobCrossStandardCalculation.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, samplesJobCrossStandardCalculation.LastUpdatedBy);
            }

            if (samplesJobCrossStandardCalculation.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, samplesJobCrossStandardCalculation.LastUpdatedOn);
            }


            // Size 8 is the byte width of a 64-bit integer and is passed when the output parameter
            // is declared.
            db.AddOutParameter(dbCommand, "samplesJobCrossStandardCalculationID", DbType.Int64, 8);

            return dbCommand;
        }

        /// <summary>
        /// Sets the newly created id for the SamplesJobCrossStandardCalculation.
        /// </summary>
        /// <param name="db">The db on which the command was executed.</param>
        /// <param name="command">The command which was executed.</param>
        /// <param name="samplesJobCrossStandardCalculation">The <see cref="SamplesJobCrossStandardCalculation"/> that was inserted.</param>
        /// <remarks>
        /// The id of the newly created SamplesJobCrossStandardCalculation is extracted
        /// from the output parameter.
        /// </remarks>
        public void SetNewID(Database db, DbCommand command, SamplesJobCrossStandardCalculation samplesJobCrossStandardCalculation)
        {
            // This reads "SamplesJobCrossStandardCalculationID" with a capital S, while the output
            // parameter above is declared in camelCase. The cast to long throws if the value is
            // DBNull or not an Int64, so it must run only after the command has executed.
            long samplesJobCrossStandardCalculationID = (long)db.GetParameterValue(command, "SamplesJobCrossStandardCalculationID");
            samplesJobCrossStandardCalculation.SamplesJobCrossStandardCalculationID = samplesJobCrossStandardCalculationID;
        }

        /// <summary>
        /// Gives the name of the business entity property.
        /// </summary>
        /// <param name="dbParameter">The name of the db parameter.</param>
        /// <returns>
        /// The string with the name of the equivalent business entity
        /// property name.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
			    // The camelCase key matches the output parameter name declared above.
			    case "samplesJobCrossStandardCalculationID":
					return "SamplesJobCrossStandardCalculationID";
        
			    case "crossStandardCalculationTemplateID":
					return "CrossStandardCalculationTemplateID";
			
			    case "jobID":
					return "JobID";
			
			    case "sampleID":
					return "SampleID";
			
			    case "flags":
					return "Flags";
			
			    case "locationID":
					return "LocationID";
			
			    case "createdBy":
					return "CreatedBy";
			
			    case "createdOn":
					return "CreatedOn";
			
			    case "lastUpdatedBy":
					return "LastUpdatedBy";
			
			    case "lastUpdatedOn":
					return "LastUpdatedOn";
			
                // An unknown name throws ArgumentException.
                default:
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
