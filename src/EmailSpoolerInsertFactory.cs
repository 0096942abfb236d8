using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;







using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
/// <summary>
///Represents an Insert Factory that constructs an Insert SQL for EmailSpooler business entity instances.
/// </summary>
    internal sealed class EmailSpoolerInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<EmailSpooler>
    {
        

#region Class Constructors 
/// <summary>
///Initializes a new instance of the EmailSpoolerInsertFactory class.
/// </summary>
public EmailSpoolerInsertFactory()
{
}
#endregion Class Constructors 







#region Public Methods 
/// <summary>
///Constructs a Sql insert command associated with the EmailSpooler instance, for inserting EmailSpooler instances in the database.
/// </summary>
/// <param name="database">The database instance that will be used to construct the DbCommand command.</param>
/// <param name="emailSpooler">The EmailSpooler instances that will be inserted.</param>
/// <returns>The DbCommand instance used for inserting a EmailSpooler instance.</returns>
        public DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, EmailSpooler emailSpooler)
        {
// Parameters are bound by name to InsertEmailSpooler, so their order here does not matter.
DbCommand dbCommand = db.GetStoredProcCommand("InsertEmailSpooler");


  // Each nullable field is sent without a value when null; the same pattern repeats for every
  // field below except locationID.
  if (emailSpooler.Body == null) 
 { 
 db.AddInParameter(dbCommand, "body", DbType.String);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "body", DbType.String, emailSpooler.Body);
 } 
if (emailSpooler.CreatedBy == null) 
 { 
 db.AddInParameter(dbCommand, "createdBy", DbType.String);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "createdBy", DbType.String, emailSpooler.CreatedBy);
 } 
if (emailSpooler.CreatedOn == null) 
 { 
 db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, emailSpooler.CreatedOn);
 } 
 // The output parameter is 8 bytes wide to hold the Int64 identity that SetNewID reads after
 // execution.
 db.AddOutParameter(dbCommand, "emailSpoolerID", DbType.Int64, 8);
if (emailSpooler.Flags == null) 
 { 
 db.AddInParameter(dbCommand, "flags", DbType.Int32);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "flags", DbType.Int32, emailSpooler.Flags);
 } 
if (emailSpooler.FromAddress == null) 
 { 
 db.AddInParameter(dbCommand, "fromAddress", DbType.String);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "fromAddress", DbType.String, emailSpooler.FromAddress);
 } 
if (emailSpooler.IsSent == null) 
 { 
 db.AddInParameter(dbCommand, "isSent", DbType.Boolean);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "isSent", DbType.Boolean, emailSpooler.IsSent);
 } 
if (emailSpooler.LastUpdatedBy == null) 
 { 
 db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, emailSpooler.LastUpdatedBy);
 } 
if (emailSpooler.LastUpdatedOn == null) 
 { 
 db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, emailSpooler.LastUpdatedOn);
 } 
  // locationID is always sent with its value, with no null branch.
  db.AddInParameter(dbCommand, "locationID", DbType.Int32, emailSpooler.LocationID);
if (emailSpooler.ResponseMessage == null) 
 { 
 db.AddInParameter(dbCommand, "responseMessage", DbType.String);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "responseMessage", DbType.String, emailSpooler.ResponseMessage);
 } 
if (emailSpooler.SentBy == null) 
 { 
 db.AddInParameter(dbCommand, "sentBy", DbType.String);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "sentBy", DbType.String, emailSpooler.SentBy);
 } 
if (emailSpooler.SentOn == null) 
 { 
 db.AddInParameter(dbCommand, "sentOn", DbType.DateTime);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "sentOn", DbType.DateTime, emailSpooler.SentOn);
 } 
if (emailSpooler.Subject == null) 
 { 
 db.AddInParameter(dbCommand, "subject", DbType.String);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "subject", DbType.String, emailSpooler.Subject);
 } 
if (emailSpooler.ToAddress == null) 
 { 
 db.AddInParameter(dbCommand, "toAddress", DbType.String);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "toAddress", DbType.String, emailSpooler.ToAddress);
 } 
if (emailSpooler.EmailAttachment == null) 
 { 
 db.AddInParameter(dbCommand, "emailAttachment", DbType.String);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "emailAttachment", DbType.String, emailSpooler.EmailAttachment);
 } 
if (emailSpooler.BelongsTo == null) 
 { 
 db.AddInParameter(dbCommand, "belongsTo", DbType.String);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "belongsTo", DbType.String, emailSpooler.BelongsTo);
 } 
// The CC and BCC parameter names start with a lower-case c or b, "cCAddress" and "bCCAddress",
// which the mapper below must match exactly.
if (emailSpooler.CCAddress == null) 
 { 
 db.AddInParameter(dbCommand, "cCAddress", DbType.String);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "cCAddress", DbType.String, emailSpooler.CCAddress);
 } 
if (emailSpooler.BCCAddress == null) 
 { 
 db.AddInParameter(dbCommand, "bCCAddress", DbType.String);
 } 
 else
 { 
 db.AddInParameter(dbCommand, "bCCAddress", DbType.String, emailSpooler.BCCAddress);
 } 
return dbCommand;
}

/// <summary>
///A callback used in association with adding a EmailSpooler instance to the Database.
/// </summary>
/// <param name="db">The Database instance that is calling the callback.</param>
/// <param name="command">The Db Command that is used to insert the EmailSpooler instance.</param>
/// <param name="EmailSpooler">The EmailSpooler instances associated with insert.</param>
        public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, DbCommand command, EmailSpooler emailSpooler)
        {
// The cast to long must agree with the Int64 output parameter; a null value would make this
// unboxing throw.
long lastEmailSpoolerID = (long)db.GetParameterValue(command, "emailSpoolerID");
emailSpooler.EmailSpoolerID = lastEmailSpoolerID;

}
/// <summary>
///Maps the name of a DbParameter belonging to a DbCommand instance associated with an insert operation to the name of a property in the EmailSpooler instance.
/// </summary>
/// <param name="dbParameterName">The name of the DbParameter instance.</param>
/// <returns>The name of the property that the DbParameter maps to.</returns>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
{
// Every input parameter of the insert command has a case here, so a validation error on any of
// them maps to a property; the output emailSpoolerID has none.
switch (dbParameter)
{
case "body":
return "Body";

case "createdBy":
return "CreatedBy";

case "createdOn":
return "CreatedOn";

case "flags":
return "Flags";

case "fromAddress":
return "FromAddress";

case "isSent":
return "IsSent";

case "lastUpdatedBy":
return "LastUpdatedBy";

case "lastUpdatedOn":
return "LastUpdatedOn";

case "locationID":
return "LocationID";

case "responseMessage":
return "ResponseMessage";

case "sentBy":
return "SentBy";

case "sentOn":
return "SentOn";

case "subject":
return "Subject";

case "toAddress":
return "ToAddress";

case "emailAttachment":
return "EmailAttachment";

case "belongsTo":
return "BelongsTo";

case "cCAddress":
return "CCAddress";

case "bCCAddress":
return "BCCAddress";


default:
throw new ArgumentException(dbParameter);
}
}
#endregion Public Methods 







}


}    
