using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;







using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
/// <summary>
///Represents an Insert Factory that constructs an Insert SQL for SamplePrepSize business entity instances.
/// </summary>
    internal sealed class SamplePrepSizeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SamplePrepSize>
    {
        

#region Class Constructors 
/// <summary>
///Initializes a new instance of the SamplePrepSizeInsertFactory class.
/// </summary>
public SamplePrepSizeInsertFactory()
{
}
#endregion Class Constructors 







#region Public Methods 
/// <summary>
///Constructs a Sql insert command associated with the SamplePrepSize instance, for inserting SamplePrepSize instances in the database.
/// </summary>
/// <param name="database">The database instance that will be used to construct the DbCommand command.</param>
/// <param name="samplePrepSize">The SamplePrepSize instances that will be inserted.</param>
/// <returns>The DbCommand instance used for inserting a SamplePrepSize instance.</returns>
        public DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, SamplePrepSize samplePrepSize)
        {
// The stored procedure binds parameters by name, so each name here must match a parameter of
// InsertSamplePrepSize; order does not matter.
DbCommand dbCommand = db.GetStoredProcCommand("InsertSamplePrepSize");


  // A null property is sent through the overload with no value, so the procedure receives a
  // parameter without a value rather than the property; the same pattern repeats for every
  // nullable field below.
  if (samplePrepSize.LastUpdatedBy == null) 
 { 
 db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, samplePrepSize.LastUpdatedBy);
 } 
if (samplePrepSize.LastUpdatedOn == null) 
 { 
 db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, samplePrepSize.LastUpdatedOn);
 } 
  // SampleID, JobID and SamplePrepSizingComplete are always sent with their value, with no null
  // branch.
  db.AddInParameter(dbCommand, "SampleID", DbType.Int64, samplePrepSize.SampleID);
  db.AddInParameter(dbCommand, "JobID", DbType.Int64, samplePrepSize.JobID);
  if (samplePrepSize.SamplePrepPcComplete == null) 
 { 
 db.AddInParameter(dbCommand, "SamplePrepPcComplete", DbType.Int32);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "SamplePrepPcComplete", DbType.Int32, samplePrepSize.SamplePrepPcComplete);
 } 
  db.AddInParameter(dbCommand, "SamplePrepSizingComplete", DbType.Boolean, samplePrepSize.SamplePrepSizingComplete);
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
 // The output parameter receives the identity assigned by the database; SetNewID reads it back
 // after the command has run.
 db.AddOutParameter(dbCommand, "samplePrepSizeID", DbType.Int32, samplePrepSize.SamplePrepSizeID);
return dbCommand;
}

/// <summary>
///A callback used in association with adding a SamplePrepSize instance to the Database.
/// </summary>
/// <param name="db">The Database instance that is calling the callback.</param>
/// <param name="command">The Db Command that is used to insert the SamplePrepSize instance.</param>
/// <param name="SamplePrepSize">The SamplePrepSize instances associated with insert.</param>
        public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, DbCommand command, SamplePrepSize samplePrepSize)
        {
// The cast to int must agree with the Int32 type declared for the output parameter; a null or
// differently typed value would make this unboxing throw.
int lastSamplePrepSizeID = (int)db.GetParameterValue(command, "samplePrepSizeID");
samplePrepSize.SamplePrepSizeID = lastSamplePrepSizeID;

}
/// <summary>
///Maps the name of a DbParameter belonging to a DbCommand instance associated with an insert operation to the name of a property in the SamplePrepSize instance.
/// </summary>
/// <param name="dbParameterName">The name of the DbParameter instance.</param>
/// <returns>The name of the property that the DbParameter maps to.</returns>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
{
// Only the names listed here can be mapped back when the procedure reports a validation error; any
// other name raises ArgumentException, which then replaces the validation exception being built in
// HandleSqlException.
switch (dbParameter)
{
case "createdBy":
return "CreatedBy";

case "createdOn":
return "CreatedOn";

case "dateReceived":
return "DateReceived";

case "samplePrepSizeDescription":
return "SamplePrepSizeDescription";

case "samplePrepSizePrefix":
return "SamplePrepSizePrefix";

case "samplePrepSizeSuffix":
return "SamplePrepSizeSuffix";

case "samplePrepSizeTypeID":
return "SamplePrepSizeTypeID";

case "SampleID":
return "SampleID";

case "JobID":
return "JobID";

case "SamplePrepPcComplete":
return "SamplePrepPcComplete";

case "SamplePrepSizingComplete":
return "SamplePrepSizingComplete";

case "samplePrepSizingPcReport":
return "SamplePrepSizingPcReport";

case "samplePrepSizeSampleNo":
return "SamplePrepSizeSampleNo";

case "samplePrepSizeDate":
return "SamplePrepSizeDate";

case "samplePrepSizeID":
return "SamplePrepSizeID";

case "lastUpdatedBy":
return "LastUpdatedBy";

case "lastUpdatedOn":
return "LastUpdatedOn";


default:
// The unmatched parameter name becomes the exception message.
throw new ArgumentException(dbParameter);
}
}
#endregion Public Methods 







}


}    
