using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;





using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents an Update Factory used to create an SQL for updating SamplePrepSize business entity instances.
    /// </summary>
    internal class SamplePrepSizeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SamplePrepSize>
    {
            
        #region Class Constructors

        /// <summary>
        /// Initializes a new instance of the SamplePrepSizeUpdateFactory class.
        /// </summary>
        public SamplePrepSizeUpdateFactory()
        {

        }

        #endregion Class Constructors
        
        #region Public Methods

        /// <summary>
        /// Constructs a Sql update command for the editing of the specified SamplePrepSize instance in the database.
        /// </summary>
        /// <param name="database">The database instance that will be used to construct the DbCommand command.</param>
        /// <param name="SamplePrepSize">The SamplePrepSize instance that was will be updated.</param>
        /// <returns>The DbCommand instance used for updating the SamplePrepSize.</returns>
        public DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, SamplePrepSize samplePrepSize)
        {
  // Parameters are bound by name to UpdateSamplePrepSize.
  DbCommand dbCommand = db.GetStoredProcCommand("UpdateSamplePrepSize");
  
 
  if (samplePrepSize.LastUpdatedBy == null) 
 { 
 db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, samplePrepSize.LastUpdatedBy);
 } 
if (samplePrepSize.CreatedOn == null) 
 { 
 db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, samplePrepSize.CreatedOn);
 } 
if (samplePrepSize.LastUpdatedOn == null) 
 { 
 db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, samplePrepSize.LastUpdatedOn);
 } 
  // SampleID, JobID and samplePrepSizingComplete are always sent with their value.
  db.AddInParameter(dbCommand, "SampleID", DbType.Int64, samplePrepSize.SampleID);
  db.AddInParameter(dbCommand, "JobID", DbType.Int64, samplePrepSize.JobID);
  // The parameter names here are lower camel case ("samplePrepPcComplete"), whereas the insert
  // command uses "SamplePrepPcComplete".
  if (samplePrepSize.SamplePrepPcComplete == null) 
 { 
 db.AddInParameter(dbCommand, "samplePrepPcComplete", DbType.Int32);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "samplePrepPcComplete", DbType.Int32, samplePrepSize.SamplePrepPcComplete);
 } 
  db.AddInParameter(dbCommand, "samplePrepSizingComplete", DbType.Boolean, samplePrepSize.SamplePrepSizingComplete);
if (samplePrepSize.SamplePrepSizingPcReport == null) 
 { 
 db.AddInParameter(dbCommand, "samplePrepSizingPcReport", DbType.Decimal);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "samplePrepSizingPcReport", DbType.Decimal, samplePrepSize.SamplePrepSizingPcReport);
 } 
if (samplePrepSize.SamplePrepSizeSampleNo == null) 
 { 
 db.AddInParameter(dbCommand, "samplePrepSizeSampleNo", DbType.Int64);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "samplePrepSizeSampleNo", DbType.Int64, samplePrepSize.SamplePrepSizeSampleNo);
 } 
if (samplePrepSize.SamplePrepSizeDate == null) 
 { 
 db.AddInParameter(dbCommand, "samplePrepSizeDate", DbType.DateTime);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "samplePrepSizeDate", DbType.DateTime, samplePrepSize.SamplePrepSizeDate);
 } 
 // The record to update is identified by samplePrepSizeID, sent as an input parameter.
 db.AddInParameter(dbCommand, "samplePrepSizeID", DbType.Int32, samplePrepSize.SamplePrepSizeID);
return dbCommand;
}

        /// <summary>
        /// Maps the name of a DbParameter belonging to a DbCommand instance associated with an update operation to the name of a property in the SamplePrepSize instance.
        /// </summary>
        /// <param name="dbParameterName">The name of the DbParameter instance.</param>
        /// <returns>The name of the property that the DbParameter maps to.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
{
// Error names from the update procedure must appear in this list to be reported as validation
// errors; any other name throws ArgumentException.
switch (dbParameter)
{

case "clientID":
return "ClientID";

case "clientOrderNO":
return "ClientOrderNO";

case "consignmentNote":
return "ConsignmentNote";

case "courierID":
return "CourierID";

case "createdBy":
return "CreatedBy";

case "createdOn":
return "CreatedOn";

case "dateReceived":
return "DateReceived";

case "departmentsID":
return "DepartmentsID";

case "estimatedDaysToFinish":
return "EstimatedDaysToFinish";

case "fibrous":
return "Fibrous";

case "flags":
return "Flags";

case "samplePrepSizeDescription":
return "SamplePrepSizeDescription";

case "samplePrepSizeID":
return "SamplePrepSizeID";

case "samplePrepSizePrefix":
return "SamplePrepSizePrefix";

case "samplePrepSizeSuffix":
return "SamplePrepSizeSuffix";

case "samplePrepSizeTypeID":
return "SamplePrepSizeTypeID";

case "lastUpdatedBy":
return "LastUpdatedBy";

case "lastUpdatedOn":
return "LastUpdatedOn";

case "locationID":
return "LocationID";

case "project":
return "Project";

case "samplePrepTypeID":
return "SamplePrepTypeID";

case "sampleTypeID":
return "SampleTypeID";

case "statusID":
return "StatusID";

case "targetDaysToFinish":
return "TargetDaysToFinish";

case "yardLocationID":
return "YardLocationID";

case "extraBlankAt":
return "ExtraBlankAt";

case "cycleSize":
return "CycleSize";

case "fixedStandardAt":
return "FixedStandardAt";

case "randomStandardPerCycle":
return "RandomStandardPerCycle";

case "fixedDuplicateAt":
return "FixedDuplicateAt";

case "randomDuplicatePerCycle":
return "RandomDuplicatePerCycle";

case "randomSplitPerCycle":
return "RandomSplitPerCycle";

case "numberInRanges":
return "NumberInRanges";

case "incrementBetween":
return "IncrementBetween";

case "priorityStatusID":
return "PriorityStatusID";

case "sampleStatusID":
return "SampleStatusID";

case "prebookSummaryOrder":
return "PrebookSummaryOrder";

case "parentSamplePrepSizeID":
return "ParentSamplePrepSizeID";

case "workflowID":
return "WorkflowID";

case "samplePrepSizeName":
return "SamplePrepSizeName";

case "clientAddressID":
return "ClientAddressID";

case "siteID":
return "SiteID";

case "groupCount":
return "GroupCount";

case "isLocked":
return "IsLocked";

case "lockedBy":
return "LockedBy";

case "lockedOn":
return "LockedOn";

case "schemeID":
return "SchemeID";

case "samplePrepPcComplete":
return "SamplePrepPcComplete";

case "samplePrepSizingComplete":
return "SamplePrepSizingComplete";

case "samplePrepSizingPcReport":
return "SamplePrepSizingPcReport";

case "samplePrepSizeSampleNo":
return "SamplePrepSizeSampleNo";

case "samplePrepSizeDate":
return "SamplePrepSizeDate";

// These two cases return names starting in lower case, unlike the other entries.
case "dateFinished":
return "dateFinished";

case "prepFinishedDate":
return "prepFinishedDate";

case "SampleID":
return "SampleID";

case "JobID":
return "JobID";


default:
throw new ArgumentException(dbParameter);
}
}        
#endregion Public Methods
}
}
