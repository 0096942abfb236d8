using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct selection command for GetProductionList StoredProcedure.
    /// </summary>
    /// <remarks>
    /// Entity Code Generation Rules:
    /// - Operation Name should decide the command text
    /// - If any optional parameters are present, construct different selects based on the presence of these params.
    /// - Name of the database parameters should match the name of the stored procedure parameters.  No exception.
    /// </remarks>
    internal sealed class GetProductionListSelectionFactory : ISelectionFactory<GetProductionListIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        ///   <para>The <see cref="ConstructSelectCommand" /> method creates a new DbCommand instance 
        ///   which can be used to select the data with respect to GetProductionListSummary.</para>
		/// </summary>
        /// <param name="db">Database object that can create DbCommand objects.</param>
        /// <param name="identity">GetProductionListIdentity containing the filter criteria.</param>
        /// <returns>A DbCommand that can be used to SELECT data with respect to GetProductionListSummary.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetProductionListIdentity identity)
        {
            // Every parameter name below must match the GetProductionListSummary parameter names
            // exactly, because the command is bound by name.
            DbCommand dbCommand = db.GetStoredProcCommand("GetProductionListSummary");

            // Set value for each input parameter as per the respective data types from a domain object instance.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, identity.LocationID);
            // A null DivisionID is passed as a null parameter value.
            db.AddInParameter(dbCommand, "divisionID", DbType.Int32, identity.DivisionID);
            db.AddInParameter(dbCommand, "jobName", DbType.String, identity.JobName);
            // ClientIDs, ProductionIDs, GradeIDs, JobStatus, LabSection and JobTypeIds are bound
            // as strings, not numbers, because each carries a list of values in one parameter.
            db.AddInParameter(dbCommand, "clientID", DbType.String, identity.ClientIDs);
            db.AddInParameter(dbCommand, "productID", DbType.String, identity.ProductionIDs);
            db.AddInParameter(dbCommand, "gradeID", DbType.String, identity.GradeIDs);
            db.AddInParameter(dbCommand, "statusID", DbType.String, identity.JobStatus);
            db.AddInParameter(dbCommand, "labSectionID", DbType.String, identity.LabSection);
            // IsTargetDate is a non-nullable bool, so it is always sent, defaulting to false.
            db.AddInParameter(dbCommand, "isTargetDate", DbType.Boolean, identity.IsTargetDate);
            db.AddInParameter(dbCommand, "targetDateFrom", DbType.DateTime, identity.TargetDateFrom);
            db.AddInParameter(dbCommand, "targetDateTo", DbType.DateTime, identity.TargetDateTo);
            db.AddInParameter(dbCommand, "clientSampleNo", DbType.String, identity.ClientSampleNo);
            db.AddInParameter(dbCommand, "jobReceivedDateFrom", DbType.DateTime, identity.JobReceivedDateFrom);
            db.AddInParameter(dbCommand, "jobReceivedDateTo", DbType.DateTime, identity.JobReceivedDateTo);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, identity.SortBy);
            db.AddInParameter(dbCommand, "jobTypeIDs", DbType.String, identity.JobTypeIds);

            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The <see cref="MapDbParameterToBusinessEntityProperty" /> method gets the corresponding Business Entity property(s) with respect
        /// to the database parameter.
        /// </summary>
        /// <param name="dbParameter">string parameter.</param>
        /// <returns>string result.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only locationID and divisionID are mapped; any other parameter named in a database
            // validation message makes this throw ArgumentException instead of a validation
            // exception.
            switch (dbParameter)
            {
                case "locationID":
                    return "locationID";
                case "divisionID":
                    return "divisionID";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
