using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region JobLabSectionUpdateFactory
    /// <summary>
    /// This IUpdateFactory<JobLabSection> class is used to construct the   
    /// <see cref="System.Data.Common.DbCommand"/> used to persist instances of 
    /// <see cref = "BraveNor.LIMS.DAL.BusinessEntities.JobLabSection" />.
    /// </summary>
    /// <see cref="http://msdn2.microsoft.com/en-us/library/system.data.common.dbcommand.aspx"/>
    internal class JobLabSectionUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobLabSection>
    {



        /// <summary>
        /// This method creates the <see cref="System.Data.Common.DbCommand"/> 
        /// that will be used to UPDATE instances of <see cref="JobLabSection"/>
        /// via an IMD domain object equivalent.
        /// <seealso cref="http://msdn2.microsoft.com/en-us/library/system.data.common.dbcommand.aspx"/>
        /// </summary>
        /// <returns>a DbCommand (in this case a SqlCommand)</returns>
        /// <param name='db'>
        ///     This encapsulates various Get, Set and Load methods for the IMD.
        ///     Possibly better understood by following the link for Database in Enterprise Lib v3.
        ///     <seealso
        ///     cref="http://msdn2.microsoft.com/en-us/library/microsoft.practices.enterpriselibrary.data.database.aspx"
        ///     />
        /// </param>
        /// <param name='jobLabSection'>
        ///     This represents an instance of <see cref="BraveNor.LIMS.DAL.BusinessEntities.JobLabSection"/> to 
        ///     persist in the IMD.
        /// </param>
        public DbCommand ConstructUpdateCommand(Database db, JobLabSection jobLabSection)
        {
            // Same parameter set as the insert, except jobLabSectionID is an input key here rather
            // than an output.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateJobLabSection");
            // Null members are still added without a value, so the procedure always gets every
            // parameter it declares.
            if (jobLabSection.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, jobLabSection.CreatedBy);
            }
            if (jobLabSection.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, jobLabSection.CreatedOn);
            }
            db.AddInParameter(dbCommand, "jobID", System.Data.DbType.Int64, jobLabSection.JobID);
            // Identifies the row to update; it must be the key set by the insert, or a different
            // row or none is touched.
            db.AddInParameter(dbCommand, "jobLabSectionID", System.Data.DbType.Int64, jobLabSection.JobLabSectionID);
            db.AddInParameter(dbCommand, "labSectionID", System.Data.DbType.Int32, jobLabSection.LabSectionID);
            if (jobLabSection.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, jobLabSection.LastUpdatedBy);
            }
            if (jobLabSection.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, jobLabSection.LastUpdatedOn);
            }
            if (jobLabSection.TargetDate == null)
            {
                db.AddInParameter(dbCommand, "targetDate", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "targetDate", System.Data.DbType.DateTime, jobLabSection.TargetDate);
            }
            if (jobLabSection.TotalScheme == null)
            {
                db.AddInParameter(dbCommand, "totalScheme", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "totalScheme", System.Data.DbType.Int32, jobLabSection.TotalScheme);
            }
            if (jobLabSection.SuiteLabSectionID == null)
            {
                db.AddInParameter(dbCommand, "suiteLabSectionID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "suiteLabSectionID", System.Data.DbType.Int32, jobLabSection.SuiteLabSectionID);
            }
            if (jobLabSection.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, jobLabSection.Flags);
            }
            if (jobLabSection.Reason == null)
            {
                db.AddInParameter(dbCommand, "reason", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "reason", System.Data.DbType.String, jobLabSection.Reason);
            }
           

            return dbCommand;
        }

        /// <summary>
        /// This method returns the corresponding name (see above) for the supplied dbParameter 
        /// Used when Data Access Layer needs to wrap any exception produced as an argument exception
        /// </summary>
        /// <param name='dbParameter'>
        /// A string representing a DB (IMD i.e. input) parameter.
        /// </param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Unlike the insert mapper, this one also maps "jobLabSectionID", because the update
            // takes it as input.
            switch (dbParameter)
            {

                case "createdBy": return "CreatedBy";

                case "createdOn": return "CreatedOn";

                case "jobID": return "JobID";

                case "jobLabSectionID": return "JobLabSectionID";

                case "labSectionID": return "LabSectionID";

                case "lastUpdatedBy": return "LastUpdatedBy";

                case "lastUpdatedOn": return "LastUpdatedOn";

                case "targetDate": return "TargetDate";

                case "totalScheme": return "TotalScheme";

                case "suiteLabSectionID": return "SuiteLabSectionID";

                case "flags": return "Flags";
                case "reason": return "Reason";

                // Unknown names throw, which hides the original validation error from the caller.
                default: throw new ArgumentException(dbParameter);
            }
        }
    }
    #endregion
}
