/*
 * Builds the update stored procedure command for an existing ClientFTPExportConfiguration and maps
 * the procedure's parameter names back to entity property names for error reporting. The
 * parameters match those of the insert factory, except that the key is an input taken from the
 * entity and identifies the row to change. The repository's Save hands an instance of this class
 * to the base Save and, if a SqlException is raised, to HandleSqlException as the mapper.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ClientFTPExportConfigurationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ClientFTPExportConfiguration>
    {
        #region Constructors

        /// <summary>
        /// Constructs a ClientFTPExportConfigurationUpdateFactory object.
        /// </summary>
        public ClientFTPExportConfigurationUpdateFactory()
            : base()
        {
        }
        #endregion

        #region IUpdateFactory<ClientFTPExportConfiguration> Members

        /// <summary>
        /// Every column is sent, not only changed ones, so fields the caller never set reach the
        /// procedure as null or as their default values.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, ClientFTPExportConfiguration clientFTPExportConfiguration)
        {
             DbCommand command = db.GetStoredProcCommand("UpdateClientFTPExportConfiguration");
            // Active is bound directly with no null check, so its current value, default included,
            // is always written.
            db.AddInParameter(command, "active", DbType.Boolean, clientFTPExportConfiguration.Active);
             
             // The key is an ordinary input here; a zero or unknown ID still builds a valid
             // command, and what happens then is up to the procedure.
             db.AddInParameter(command, "clientFTPExportConfigurationID", DbType.Int32, clientFTPExportConfiguration.ClientFTPExportConfigurationID);

             db.AddInParameter(command, "clientID", DbType.Int32, clientFTPExportConfiguration.ClientID);
                     // Nullable fields are declared in both branches, without a value when null,
                     // so the parameter set is the same for every entity.
                     if (clientFTPExportConfiguration.CreatedBy == null)
                         {
                             db.AddInParameter(command, "createdBy", DbType.String);
                         }
                         else
                     {
                         db.AddInParameter(command, "createdBy", DbType.String, clientFTPExportConfiguration.CreatedBy);
                     }
                  // Date and number fields follow the same null-or-value split, typed as DateTime
                  // and Int32.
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
             // LocationID is bound directly like Active and ClientID, with no null branch.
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
            // The command is handed back without being executed, so building it has no effect on
            // the database.
            return command;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Unlike the insert mapper, this one includes the key, since the key is an input parameter
        /// of this procedure; "clientFTPExportConfigurationID" maps to
        /// "ClientFTPExportConfigurationID". The order of the cases differs from the parameter
        /// order but has no effect on matching.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                             case "active":
                 {
                 return "Active";
             }
                 case "clientFTPExportConfigurationID":
                 {
                 return "ClientFTPExportConfigurationID";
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
                 case "password":
                 {
                 return "Password";
             }
                 case "ftp_UserName":
                 {
                 return "FTP_UserName";
             }
            }
            // Any name without a case, including a differently cased one such as "ClientID",
            // throws ArgumentException with the offending name as its parameter name.
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
