/*
 * Runs the GetJobSummary stored procedure for a date range and a client, optionally narrowed by
 * location and job types, and turns each returned row into a Summary. SummarySearchIdentity
 * carries the arguments, and SummarySearchSelectionFactory copies all five of its properties into
 * input parameters. SummarySearchFactory reads each result row by column name.
 * SummaryRepository.Search ties these together; when a SqlException signals a validation error, it
 * passes the parameter name found in the error message through
 * MapDbParameterToBusinessEntityProperty to name the failing property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using IDomainObject = BraveNor.LIMS.DAL.BusinessEntities.iBase;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// provides automatic data reader mapping
    /// </summary>
    internal class SummarySearchFactory : IDomainObjectFactory<Summary>
    {
        #region IDomainObjectFactory<Summary> Members

        /// <summary>
        /// Reads only the current row. Every column listed below must exist or GetOrdinal throws,
        /// while a NULL column leaves the matching Summary property at its default. Several column
        /// names differ from the properties they fill, so renaming either side needs care.
        /// </summary>
        public Summary Construct(IDataReader reader)
        {
            var domainObject = new Summary();

            var ordinalJobId = reader.GetOrdinal("JobId");
            if (!reader.IsDBNull(ordinalJobId))
            {
                // JobId is read with GetInt64, so the column must be a 64-bit integer; with
                // SqlClient readers a narrower int column would throw InvalidCastException.
                domainObject.JobId = reader.GetInt64(ordinalJobId);
            }
            var ordinalDateReceived = reader.GetOrdinal("DateReceived");
            if (!reader.IsDBNull(ordinalDateReceived))
            {
                domainObject.DateReceived = reader.GetDateTime(ordinalDateReceived);
            }
            var ordinalDateFinished = reader.GetOrdinal("DateFinished");
            if (!reader.IsDBNull(ordinalDateFinished))
            {
                domainObject.DateFinished = reader.GetDateTime(ordinalDateFinished);
            }
            var ordinalSubJob = reader.GetOrdinal("SubJob");
            if (!reader.IsDBNull(ordinalSubJob))
            {
                // SubJob and PreBooked are read with GetBoolean, so both columns must be
                // bit-typed.
                domainObject.SubJob = reader.GetBoolean(ordinalSubJob);
            }
            var ordinalPreBooked = reader.GetOrdinal("PreBooked");
            if (!reader.IsDBNull(ordinalPreBooked))
            {
                domainObject.PreBooked = reader.GetBoolean(ordinalPreBooked);
            }
            var ordinalTotalSample = reader.GetOrdinal("TotalSample");
            if (!reader.IsDBNull(ordinalTotalSample))
            {
                domainObject.TotalSample = reader.GetInt32(ordinalTotalSample);
            }
            var ordinalTotalPrepWeights = reader.GetOrdinal("TotalPrepWeights");
            if (!reader.IsDBNull(ordinalTotalPrepWeights))
            {
                domainObject.TotalPrepWeights = reader.GetInt32(ordinalTotalPrepWeights);
            }
            var ordinalSampleBreakUp = reader.GetOrdinal("SampleBreakUp");
            if (!reader.IsDBNull(ordinalSampleBreakUp))
            {
                domainObject.SampleBreakUp = reader.GetString(ordinalSampleBreakUp);
            }
            // The column is the plural StandardSamples while the property is the singular
            // StandardSample. The same plural-to-singular pattern holds for every sample count
            // down to CavitySamples.
            var ordinalStandardSamples = reader.GetOrdinal("StandardSamples");
            if (!reader.IsDBNull(ordinalStandardSamples))
            {
                domainObject.StandardSample = reader.GetInt32(ordinalStandardSamples);
            }
            var ordinalRepeatSamples = reader.GetOrdinal("RepeatSamples");
            if (!reader.IsDBNull(ordinalRepeatSamples))
            {
                domainObject.RepeatSample = reader.GetInt32(ordinalRepeatSamples);
            }
            var ordinalSplitSamples = reader.GetOrdinal("SplitSamples");
            if (!reader.IsDBNull(ordinalSplitSamples))
            {
                domainObject.SplitSample = reader.GetInt32(ordinalSplitSamples);
            }
            var ordinalBlankSamples = reader.GetOrdinal("BlankSamples");
            if (!reader.IsDBNull(ordinalBlankSamples))
            {
                domainObject.BlankSample = reader.GetInt32(ordinalBlankSamples);
            }
            var ordinalCheckSamples = reader.GetOrdinal("CheckSamples");
            if (!reader.IsDBNull(ordinalCheckSamples))
            {
                domainObject.CheckSample = reader.GetInt32(ordinalCheckSamples);
            }
            var ordinalCheckSTDSamples = reader.GetOrdinal("CheckSTDSamples");
            if (!reader.IsDBNull(ordinalCheckSTDSamples))
            {
                domainObject.CheckSTDSample = reader.GetInt32(ordinalCheckSTDSamples);
            }
            var ordinalMissingSamples = reader.GetOrdinal("MissingSamples");
            if (!reader.IsDBNull(ordinalMissingSamples))
            {
                domainObject.MissingSample = reader.GetInt32(ordinalMissingSamples);
            }
            var ordinalDamPrepSamples = reader.GetOrdinal("DamPrepSamples");
            if (!reader.IsDBNull(ordinalDamPrepSamples))
            {
                domainObject.DamPrepSample = reader.GetInt32(ordinalDamPrepSamples);
            }
            var ordinalDamTranSamples = reader.GetOrdinal("DamTranSamples");
            if (!reader.IsDBNull(ordinalDamTranSamples))
            {
                domainObject.DamTranSample = reader.GetInt32(ordinalDamTranSamples);
            }
            var ordinalCavitySamples = reader.GetOrdinal("CavitySamples");
            if (!reader.IsDBNull(ordinalCavitySamples))
            {
                domainObject.CavitySample = reader.GetInt32(ordinalCavitySamples);
            }
            var ordinalTotalElements = reader.GetOrdinal("TotalElements");
            if (!reader.IsDBNull(ordinalTotalElements))
            {
                domainObject.TotalElements = reader.GetInt32(ordinalTotalElements);
            }
            var ordinalReportableElements = reader.GetOrdinal("ReportableElements");
            if (!reader.IsDBNull(ordinalReportableElements))
            {
                domainObject.ReportableElements = reader.GetInt32(ordinalReportableElements);
            }
            var ordinalDeterminations = reader.GetOrdinal("Determinations");
            if (!reader.IsDBNull(ordinalDeterminations))
            {
                domainObject.Determinations = reader.GetInt32(ordinalDeterminations);
            }
            // Here the names run the other way: the column DeterminationNR fills the property
            // DeterminationsNR, and the IS and TF columns below follow the same pattern.
            var ordinalDeterminationsNR = reader.GetOrdinal("DeterminationNR");
            if (!reader.IsDBNull(ordinalDeterminationsNR))
            {
                domainObject.DeterminationsNR = reader.GetInt32(ordinalDeterminationsNR);
            }
            var ordinalDeterminationsIS = reader.GetOrdinal("DeterminationIS");
            if (!reader.IsDBNull(ordinalDeterminationsIS))
            {
                domainObject.DeterminationsIS = reader.GetInt32(ordinalDeterminationsIS);
            }
            var ordinalDeterminationsTF = reader.GetOrdinal("DeterminationTF");
            if (!reader.IsDBNull(ordinalDeterminationsTF))
            {
                domainObject.DeterminationsTF = reader.GetInt32(ordinalDeterminationsTF);
            }
            var ordinalDigestDetCount = reader.GetOrdinal("DigestDetCount");
            if (!reader.IsDBNull(ordinalDigestDetCount))
            {
                // DigestDetCount is read with GetString, so the column must be a character type,
                // even though the neighbouring counts are integers.
                domainObject.DigestDetCount = reader.GetString(ordinalDigestDetCount);
            }
            var ordinalInvoice = reader.GetOrdinal("JobInvoice");
            if (!reader.IsDBNull(ordinalInvoice))
            {
                // The column JobInvoice fills the property Invoice through GetDecimal, so the
                // column must map to System.Decimal.
                domainObject.Invoice = reader.GetDecimal(ordinalInvoice);
            }
            var ordinalJobTypeID = reader.GetOrdinal("JobTypeID");
            if (!reader.IsDBNull(ordinalJobTypeID))
            {
                domainObject.JobTypeID = reader.GetInt32(ordinalJobTypeID);
            }
            return domainObject;
        }
        #endregion
    }

    /// <summary>
    /// Holds the GetJobSummary arguments. The three constructors differ only in how many properties
    /// they set. With the shortest one, LocationID keeps its default of 0 and JobTypeIDs stays
    /// null, yet the command still sends both, so the procedure receives locationID 0 and a null
    /// jobTypeIDs.
    /// </summary>
    internal class SummarySearchIdentity
    {
        #region SummarySearchIdentity implementation
      
        public SummarySearchIdentity(DateTime startDate, DateTime endDate, string clientId)
        {
            StartDate = startDate;
            EndDate = endDate;
            ClientId = clientId;
        }

        /// <summary>
        /// This overload leaves JobTypeIDs null. SummaryRepository's longer Search instead passes
        /// its default empty string through the five-argument overload, so "no job types" can reach
        /// the procedure as either null or an empty string.
        /// </summary>
        public SummarySearchIdentity(DateTime startDate, DateTime endDate, string clientId, int locationID)
        {
            StartDate = startDate;
            EndDate = endDate;
            ClientId = clientId;
            LocationID = locationID;
        }

        public SummarySearchIdentity(DateTime startDate, DateTime endDate, string clientId, int locationID, string jobTypeIDs)
        {
            StartDate = startDate;
            EndDate = endDate;
            ClientId = clientId;
            LocationID = locationID;
            JobTypeIDs = jobTypeIDs;
        }
        #endregion

        #region Properties

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string ClientId { get; set; }
        public int LocationID { get; set; }
        public string JobTypeIDs { get; set; }

        #endregion
    }

    internal sealed class SummarySearchSelectionFactory : ISelectionFactory<SummarySearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISummarySearchFactory implementation

        public DbCommand ConstructSelectCommand(Database db, 
                                                SummarySearchIdentity domainObject)
        {
            // All five parameters are added on every call, whichever constructor built the
            // identity. Nothing here checks that startDate comes before endDate.
            DbCommand command = db.GetStoredProcCommand("GetJobSummary");
            db.AddInParameter(command, "startDate", DbType.DateTime, domainObject.StartDate);
            db.AddInParameter(command, "endDate", DbType.DateTime, domainObject.EndDate);
            // The parameter is spelled clientid in lower case, and the mapper below must use
            // exactly the same spelling.
            db.AddInParameter(command, "clientid", DbType.String, domainObject.ClientId);
            // LocationID is a non-nullable int, so an unset location is sent as 0, not NULL.
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "jobTypeIDs", DbType.String, domainObject.JobTypeIDs);
            return command;
        }

        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // SummaryRepository splits the first SQL error message on ':' and passes the part
            // before the colon here. For example, "endDate:some text" gives items[0] = "endDate",
            // which returns "endDate"; that string then becomes the property named in
            // RepositoryValidationException.
            switch (dbParameter)
            {
                // The first three names are returned unchanged in their parameter spelling, while
                // locationID and jobTypeIDs come back as LocationID and JobTypeIDs; callers get
                // whichever spelling is listed here.
                case "startDate":
                    return "startDate";
                case "endDate":
                    return "endDate";
                case "clientid":
                    return "clientid";
                case "locationID":
                    return "LocationID";
                case "jobTypeIDs":
                    return "JobTypeIDs";
                // Any other name, including a case variant such as ClientId, throws with that name
                // as ParamName.
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture,
                                      GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
        #endregion
    }
}
