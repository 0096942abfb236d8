using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region JobLabSection
    /// <summary>
    /// This InsertFactory<JobLabSection> class is used to construct the
    /// <see cref="System.Data.Common.DbCommand"/> class used to persist
    /// instances of <see cref="BraveNor.LIMS.DAL.BusinessEntities.JobLabSection"/> into the IMD equivalent.
    /// </summary>
    /// <seealso cref="http://msdn2.microsoft.com/en-us/library/system.data.common.dbcommand.aspx"/>
    internal sealed class JobLabSectionInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobLabSection>
    {
        /// <summary> 
        /// This method creates the <see cref="System.Data.Common.DbCommand"/> 
        /// that will be used to INSERT instances of <see cref="JobLabSection"/> into the IMD.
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
        ///     This represents the a instance of <see cref="JobLabSection"/> to persist 
        ///     in the IMD.
        /// </param>
        public DbCommand ConstructInsertCommand(Database db, JobLabSection jobLabSection)
        {

            // Each nullable member is sent as a parameter with no value when null, so the
            // procedure always receives the full, fixed parameter set.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertJobLabSection");
            // Adding the parameter without a value in the null case keeps the parameter present,
            // so the procedure signature still matches.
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
            // JobID and LabSectionID are passed unconditionally, so they are always sent with a
            // value.
            db.AddInParameter(dbCommand, "jobID", System.Data.DbType.Int64, jobLabSection.JobID);
            // Output parameter for the new row's key; SetNewID reads it back after execution, so
            // its name must match the one read there.
            db.AddOutParameter(dbCommand, "jobLabSectionID", System.Data.DbType.Int64, -1);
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
        /// This method will set the <see cref="BraveNor.LIMS.DAL.BusinessEntities.JobLabSection"/> ID.
        /// It is invoked after the insert is successful to return the new row's auto incremented primary key.
        /// </summary>
        /// <param name='db'>
        ///     The <see cref="Database" /> instance containing the data access logic.
        /// </param>
        public void SetNewID(Database db, DbCommand command,
            BraveNor.LIMS.DAL.BusinessEntities.JobLabSection jobLabSection)
        {
            // The cast to Int64 assumes the procedure set the output; if it returns DBNull the
            // cast throws InvalidCastException.
            jobLabSection.JobLabSectionID = (System.Int64)db.GetParameterValue(command, "jobLabSectionID");
        }

        /// <summary>
        /// This method returns the corresponding name (see above) for the supplied dbParameter not return an IMD Action. 
        /// Used when Data Access Layer needs to wrap any exception produced as an argument
        /// exception UpdateAction
        /// </summary>
        /// <param name='dbParameter'>
        /// A string representing a DB (IMD i.e. input) parameter.
        /// </param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps the lower-case procedure parameter names to entity property names so validation
            // errors can point at the entity member.
            switch (dbParameter)
            {

                case "createdBy": return "CreatedBy";

                case "createdOn": return "CreatedOn";

                case "jobID": return "JobID";

                case "labSectionID": return "LabSectionID";

                case "lastUpdatedBy": return "LastUpdatedBy";

                case "lastUpdatedOn": return "LastUpdatedOn";

                case "targetDate": return "TargetDate";

                case "totalScheme": return "TotalScheme";

                case "suiteLabSectionID": return "SuiteLabSectionID";

                case "flags": return "Flags";
                case "reason": return "Reason";
                // Any name not listed, including "jobLabSectionID", which is output only here,
                // throws ArgumentException.
                default: throw new ArgumentException(dbParameter);
            }
        }
    }
    #endregion
}
