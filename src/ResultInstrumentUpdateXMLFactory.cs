using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs Selection Factory SQL command text from the supplied business entity domain object.
    /// </summary>
    internal sealed class ResultInstrumentUpdateXMLFactory : ISelectionFactory<ResultInstrumentUpdateXMLIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Creates the command that transfers instrument data into the results of a job.
        /// </summary>
        /// <param name="db">Database object that can create DbCommand objects.</param>
        /// <param name="domainObject">The instrument data and sample matching parameters.</param>
        /// <returns>A DbCommand that can be used to transfer the instrument data.</returns>
        /// <remarks>
        /// Regenerate this method if underlying SPROC signature changes.
        /// </remarks>
        public DbCommand ConstructSelectCommand(Database db, ResultInstrumentUpdateXMLIdentity domainObject)
        {
            // Parameter names must match TransferDataForInstrument exactly, including their
            // existing spellings, because binding is by name.
            DbCommand dbCommand = db.GetStoredProcCommand("TransferDataForInstrument");

            // Bound as DbType.Xml, unlike the other XML commands here, so the server rejects
            // malformed XML before the procedure runs.
            db.AddInParameter(dbCommand, "xml", DbType.Xml, domainObject.Rawxml);
            // The three counts select which instrument rows map onto which job samples: for
            // example, a start of 1, a skip of 2 and a count of 10 would describe applying ten raw
            // rows after skipping the first two, beginning at the job's first sample.
            db.AddInParameter(dbCommand, "startSampleSequanceFromJob", DbType.Int32, domainObject.StartSampleSequanceFromJob);
            db.AddInParameter(dbCommand, "numberOfSampleSkipfromRaw", DbType.Int32, domainObject.NumberOfSampleSkipfromRaw);
            db.AddInParameter(dbCommand, "numberOfsampleCountinJob", DbType.Int32, domainObject.NumberOfsampleCountinJob);
            // JobID is bound with an upper-case J, as the mapper below matches it; the switch is
            // case-sensitive.
            db.AddInParameter(dbCommand, "JobID", DbType.Int64, domainObject.JobID);
            
            return dbCommand;
        }

        /// <summary>
        /// The <see cref="MapDbParameterToBusinessEntityProperty" /> method gets the corresponding Business Entity property(s) with respect
        /// to the database parameter.
        /// </summary>
        /// <param name="dbParameter">string parameter.</param>
        /// <returns>string result.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "xml":
                    return "Xml";
                case "startSampleSequanceFromJob":
                    return "StartSampleSequanceFromJob";
                case "numberOfSampleSkipfromRaw":
                    return "NumberOfSampleSkipfromRaw";
                case "numberOfsampleCountinJob":
                    return "NumberOfsampleCountinJob";
                case "JobID":
                    return "jobID";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }

    /// <summary>
    /// Contains the collection of Parameters required for matching instrument to result.
    /// </summary>
    internal class ResultInstrumentUpdateXMLIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResultInstrumentUpdateXMLIdentity"/> class.
        /// </summary>
        /// <param name="rawxml">
        /// The raw xml.
        /// </param>
        /// <param name="startSampleSequanceFromJob">
        /// The start sample sequance from job.
        /// </param>
        /// <param name="numberOfSampleSkipfromRaw">
        /// The number of sample skipfrom raw.
        /// </param>
        /// <param name="numberOfsampleCountinJob">
        /// The number of samplecountin job.
        /// </param>
        /// <param name="jobID">
        /// The job ID.
        /// </param>
        public ResultInstrumentUpdateXMLIdentity(string rawxml, int startSampleSequanceFromJob, int numberOfSampleSkipfromRaw, int numberOfsampleCountinJob, long jobID)
        {
            // The constructor only stores the values; nothing checks the XML or that the counts
            // are non-negative.
            this.Rawxml = rawxml;
            this.StartSampleSequanceFromJob = startSampleSequanceFromJob;
            this.NumberOfSampleSkipfromRaw = numberOfSampleSkipfromRaw;
            this.NumberOfsampleCountinJob = numberOfsampleCountinJob;
            this.JobID = jobID;
        }

        /// <summary>
        /// Gets or sets XML value.
        /// </summary>
        /// <value>The XML value.</value>
        public string Rawxml { get; set; }

        /// <summary>
        /// Gets or sets Sequance from rowdata.
        /// </summary>
        /// <value>The sequance from rowdata.</value>
        public int StartSampleSequanceFromJob { get; set; }

        /// <summary>
        /// Gets or Sets NoOfSampleSkipfromRaw.
        /// </summary>
        /// <value>The no of sample skip from raw.</value>
        public int NumberOfSampleSkipfromRaw { get; set; }


        /// <summary>
        /// Gets or sets the number of samples counted in the job.
        /// </summary>
        /// <value>The number of samples counted in the job.</value>
        public int NumberOfsampleCountinJob { get; set; }

        /// <summary>
        /// Gets or sets the job ID.
        /// </summary>
        /// <value>The job ID.</value>
        public long JobID { get; set; }
    }


}
