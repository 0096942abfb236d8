/*
 * Builds the insert stored procedure command for a ClientFTPExportConfiguration and, once it has
 * run, copies the database-generated key back onto the entity. ConstructInsertCommand declares one
 * input parameter per column plus the key as an output parameter. SetNewID then reads that output
 * value, so it is only meaningful after the same command object has been executed. The name mapper
 * turns a procedure parameter name from a validation error into the entity property name, so the
 * repository can report which field failed.
 */
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ClientFTPExportConfigurationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ClientFTPExportConfiguration>
    {
        #region Constructors

        /// <summary>
        /// Constructs a ClientFTPExportConfigurationInsertFactory object.
        /// </summary>
        public ClientFTPExportConfigurationInsertFactory()
            : base()
        {

        }
        #endregion

        #region IInsertFactory<ClientFTPExportConfiguration> Members

        /// <summary>
        /// Each parameter name must match a case in the mapper below, so that a validation error
        /// naming it can be translated to a property.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ClientFTPExportConfiguration clientFTPExportConfiguration)
        {
             DbCommand command = db.GetStoredProcCommand("InsertClientFTPExportConfiguration");
            // Active, ClientID and LocationID are bound directly without a null check, so whatever
            // value the entity holds is sent.
            db.AddInParameter(command, "active", DbType.Boolean, clientFTPExportConfiguration.Active);
             
             // The key travels as an output parameter so the procedure can return the ID of the
             // new row; SetNewID reads it after execution.
             db.AddOutParameter(command


                     
                     , "clientFTPExportConfigurationID"


                     


                      , DbType.Int32, clientFTPExportConfiguration.ClientFTPExportConfigurationID);
             db.AddInParameter(command, "clientID", DbType.Int32, clientFTPExportConfiguration.ClientID);
                     // Each nullable field follows the same pattern: when the entity value is null
                     // the parameter is still declared but given no value, otherwise it is
                     // declared with the value. Declaring it in both branches keeps the parameter
                     // list identical whichever branch runs.
                     if (clientFTPExportConfiguration.CreatedBy == null)
                         {
                             db.AddInParameter(command, "createdBy", DbType.String);
                         }
                         else
                     {
                         db.AddInParameter(command, "createdBy", DbType.String, clientFTPExportConfiguration.CreatedBy);
                     }
                  // The same null-or-value split applies to the date and number fields, which are
                  // typed as DateTime and Int32.
                  if (clientFTPExportConfiguration.CreatedOn == null)
                 {
                     db.AddInParameter(command, "createdOn", DbType.DateTime);
                 }
                 else
                 {
                     db.AddInParameter(command, "createdOn", DbType.DateTime, clientFTPExportConfiguration.CreatedOn);
                 }
                     if (clientFTPExportConfiguration.Destination == null)
                         {
                             db.AddInParameter(command, "destination", DbType.String);
                         }
                         else
                     {
                         db.AddInParameter(command, "destination", DbType.String, clientFTPExportConfiguration.Destination);
                     }
                     if (clientFTPExportConfiguration.DigitalCertificate == null)
                         {
                             db.AddInParameter(command, "digitalCertificate", DbType.String);
                         }
                         else
                     {
                         db.AddInParameter(command, "digitalCertificate", DbType.String, clientFTPExportConfiguration.DigitalCertificate);
                     }
                  if (clientFTPExportConfiguration.Flags == null)
                 {
                     db.AddInParameter(command, "flags", DbType.Int32);
                 }
                 else
                 {
                     db.AddInParameter(command, "flags", DbType.Int32, clientFTPExportConfiguration.Flags);
                 }
                     if (clientFTPExportConfiguration.LastUpdatedBy == null)
                         {
                             db.AddInParameter(command, "lastUpdatedBy", DbType.String);
                         }
                         else
                     {
                         db.AddInParameter(command, "lastUpdatedBy", DbType.String, clientFTPExportConfiguration.LastUpdatedBy);
                     }
                  if (clientFTPExportConfiguration.LastUpdatedOn == null)
                 {
                     db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
                 }
                 else
                 {
                     db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, clientFTPExportConfiguration.LastUpdatedOn);
                 }
             db.AddInParameter(command, "locationID", DbType.Int32, clientFTPExportConfiguration.LocationID);
                     if (clientFTPExportConfiguration.FTP_UserName == null)
                         {
                             db.AddInParameter(command, "ftp_UserName", DbType.String);
                         }
                         else
                     {
                         db.AddInParameter(command, "ftp_UserName", DbType.String, clientFTPExportConfiguration.FTP_UserName);
                     }
                     if (clientFTPExportConfiguration.Password == null)
                         {
                             db.AddInParameter(command, "password", DbType.String);
                         }
                         else
                     {
                         db.AddInParameter(command, "password", DbType.String, clientFTPExportConfiguration.Password);
                     }
            // The command is returned without being executed; running it and then calling SetNewID
            // is left to the caller.
            return command;
        }

        /// <summary>
        /// Copies the generated key onto the entity and must run after the insert command built
        /// above has executed. The cast to int needs the procedure to have set the output; a DBNull
        /// value makes the cast throw InvalidCastException.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ClientFTPExportConfiguration clientFTPExportConfiguration)
        {
            // For example, if the procedure sets the output to 42, the entity's
            // ClientFTPExportConfigurationID becomes 42.
            int newID = (int)db.GetParameterValue(command, "clientFTPExportConfigurationID");
            clientFTPExportConfiguration.ClientFTPExportConfigurationID = newID;
        }
        #endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps the parameter names used above to the entity's property names, e.g.
            // "ftp_UserName" to "FTP_UserName"; matching is exact and case-sensitive, so
            // "ClientID" with a capital C would throw.
            switch (dbParameter)
            {
                             case "active":
                 {
                 return "Active";
             }
                 case "clientID":
                 {
                 return "ClientID";
             }
                 case "createdBy":
                 {
                 return "CreatedBy";
             }
                 case "createdOn":
                 {
                 return "CreatedOn";
             }
                 case "destination":
                 {
                 return "Destination";
             }
                 case "digitalCertificate":
                 {
                 return "DigitalCertificate";
             }
                 case "flags":
                 {
                 return "Flags";
             }
                 case "lastUpdatedBy":
                 {
                 return "LastUpdatedBy";
             }
                 case "lastUpdatedOn":
                 {
                 return "LastUpdatedOn";
             }
                 case "locationID":
                 {
                 return "LocationID";
             }
                 case "ftp_UserName":
                 {
                 return "FTP_UserName";
             }
                 case "password":
                 {
                 return "Password";
             }
            }
            // Names not listed here, such as the key, fall through to this
            // exception.
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
