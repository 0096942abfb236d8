/*
 * Builds the stored procedure command that deletes one FTP export configuration by its integer
 * key, and maps the one parameter name that procedure can report in a validation error. The
 * repository's Remove passes an instance here both as the command builder and, when a SqlException
 * arrives, as the name mapper.
 */
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ClientFTPExportConfigurationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructors

        /// <summary>
        /// Constructs a ClientFTPExportConfigurationDeleteFactory object.
        /// </summary>
        public ClientFTPExportConfigurationDeleteFactory()
            : base()
        {
        }
        #endregion

        #region IDeleteFactory<int> Members

        public DbCommand ConstructDeleteCommand(Database db, int clientFTPExportConfigurationID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteClientFTPExportConfiguration");
            // The parameter name must match the procedure's own parameter and the single case
            // label in the mapper below.
            db.AddInParameter(command, "clientFTPExportConfigurationID", DbType.Int32, clientFTPExportConfigurationID);
            return command;
        }

        #endregion      

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
             // Only the key is known, and it comes back unchanged, lowercase first letter
             // included; any other name throws.
             switch (dbParameter)
             {
                    case "clientFTPExportConfigurationID":
                  {
                          return "clientFTPExportConfigurationID";
                      }
            }
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
