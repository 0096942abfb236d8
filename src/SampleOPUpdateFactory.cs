/*
 * Builds the command that runs the UpdateSampleOP stored procedure from a SampleOP object, and
 * maps each parameter name back to the SampleOP property it came from. ConstructUpdateCommand adds
 * twenty input parameters: sampleID first, then fourteen that are declared with only a type when
 * their property is null, then five passed as they stand. MapDbParameterToBusinessEntityProperty
 * has a case for each of those twenty names and throws for any other. The class holds no state, so
 * one instance can build any number of commands.
 */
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
    /// Update factory for the domain object SampleOP.
    /// </summary>
    internal class SampleOPUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SampleOP>
    {
        /// <summary>
        /// Initializes a new instance of the SampleOPUpdateFactory class.
        /// </summary>
        public SampleOPUpdateFactory()
        {
        }

        /// <summary>
        /// Constructs the update command for updating the sampleOP.
        /// </summary>
        /// <param name="db">The instance of the database.</param>
        /// <param name="sampleOP">The sampleOP to be updated.</param>
        /// <returns>
        /// The constructed update command, ready to be executed.
        /// </returns>
        public DbCommand ConstructUpdateCommand(Database db, SampleOP sampleOP)
        {
            // The command is only built here, not executed; the caller runs it against db.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateSampleOP");


            // sampleID is added without a null check, so its value goes to the procedure exactly
            // as it stands on the object.
            db.AddInParameter(dbCommand, "sampleID", DbType.Int64, sampleOP.SampleID);            
            
            // For each nullable property, null takes the overload that declares the parameter with
            // its type but no value, so the procedure still receives every named parameter; a
            // non-null value, for example a JobLocation of "Lab 2", is passed through as a string.
            if (sampleOP.JobLocation == null)
            {
                db.AddInParameter(dbCommand, "jobLocation", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "jobLocation", DbType.String, sampleOP.JobLocation);
            }
            
            if (sampleOP.SamplingType == null)
            {
                db.AddInParameter(dbCommand, "samplingType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "samplingType", DbType.String, sampleOP.SamplingType);
            }
            
            if (sampleOP.SampleSummary == null)
            {
                db.AddInParameter(dbCommand, "sampleSummary", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleSummary", DbType.String, sampleOP.SampleSummary);
            }
            
            if (sampleOP.SubmittedBy == null)
            {
                db.AddInParameter(dbCommand, "submittedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "submittedBy", DbType.String, sampleOP.SubmittedBy);
            }
            
            // Date properties follow the same pattern, declared as DbType.DateTime whether or not
            // a value is supplied.
            if (sampleOP.CollectionDate == null)
            {
                db.AddInParameter(dbCommand, "collectionDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "collectionDate", DbType.DateTime, sampleOP.CollectionDate);
            }
            
            if (sampleOP.CollectedBy == null)
            {
                db.AddInParameter(dbCommand, "collectedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "collectedBy", DbType.String, sampleOP.CollectedBy);
            }
            
            if (sampleOP.DeliveredDate == null)
            {
                db.AddInParameter(dbCommand, "deliveredDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "deliveredDate", DbType.DateTime, sampleOP.DeliveredDate);
            }
            
            if (sampleOP.DeliveredBy == null)
            {
                db.AddInParameter(dbCommand, "deliveredBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "deliveredBy", DbType.String, sampleOP.DeliveredBy);
            }
            
            if (sampleOP.DeliverTo == null)
            {
                db.AddInParameter(dbCommand, "deliverTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "deliverTo", DbType.String, sampleOP.DeliverTo);
            }

            // Flags is sent as a 64-bit integer here, in both the null and the non-null branch.
            if (sampleOP.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int64, sampleOP.Flags);
            }
            if (sampleOP.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, sampleOP.CreatedOn);
            }
            if (sampleOP.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, sampleOP.CreatedBy);
            }
            if (sampleOP.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, sampleOP.LastUpdatedOn);
            }
            if (sampleOP.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, sampleOP.LastUpdatedBy);
            }

            // These five parameters skip the null branch and hand the property value straight to
            // AddInParameter, unlike the fourteen above, and materialSafetyDataID is declared as a
            // string parameter.
            db.AddInParameter(dbCommand, "operationType", DbType.String, sampleOP.OperationType);
            db.AddInParameter(dbCommand, "sampleTiming", DbType.String, sampleOP.SampleTiming);
            db.AddInParameter(dbCommand, "sampleCategory", DbType.String, sampleOP.SampleCategory);
            db.AddInParameter(dbCommand, "jobLocationOther", DbType.String, sampleOP.JobLocationOther);
            
            db.AddInParameter(dbCommand, "materialSafetyDataID", DbType.String, sampleOP.MaterialSafetyDataID);
            // The returned command carries all twenty parameters, whose names match the cases in
            // MapDbParameterToBusinessEntityProperty.
            return dbCommand;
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
            // The switch compares names exactly, so a name must use the camelCase spelling given
            // when the command was built; "SampleID" with a capital S matches no case and throws.
            switch (dbParameter)
            {
                // Each case returns the property name for one parameter added in
                // ConstructUpdateCommand, so adding a parameter there without a case here makes a
                // lookup of its name throw.
                case "sampleID":
                    return "SampleID";

                case "jobLocation":
                    return "JobLocation";

                case "samplingType":
                    return "SamplingType";

                case "sampleSummary":
                    return "SampleSummary";

                case "submittedBy":
                    return "SubmittedBy";

                case "collectionDate":
                    return "CollectionDate";

                case "collectedBy":
                    return "CollectedBy";

                case "deliveredDate":
                    return "DeliveredDate";

                case "deliveredBy":
                    return "DeliveredBy";

                case "deliverTo":
                    return "DeliverTo";

                // flags maps to Flags even though the command sends it as a 64-bit integer; only
                // the name is translated, not the type.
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

                case "jobLocationOther":
                    return "JobLocationOther";

                case "materialSafetyDataID":
                    return "MaterialSafetyDataID";

                case "operationType":
                    return "OperationType";

                case "sampleTiming":
                    return "SampleTiming";

                case "sampleCategory":
                    return "SampleCategory";

                // Any other name, for example "sampleNotes", throws ArgumentException with the
                // resource message and the unknown name as the parameter name.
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
