/*
 * Builds the command that fetches one FTP export configuration by its integer key, and maps that
 * key's parameter name for error reporting in the repository's by-ID lookup.
 */
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetClientFTPExportConfigurationByClientFTPExportConfigurationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructors

        /// <summary>
        /// Constructs a GetClientFTPExportConfigurationByClientFTPExportConfigurationIDSelectionFactory object.
        /// </summary>
        public GetClientFTPExportConfigurationByClientFTPExportConfigurationIDSelectionFactory()
            : base()
        {
        }

        #endregion

        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, int clientFTPExportConfigurationID)
        {
            DbCommand command = db.GetStoredProcCommand("GetClientFTPExportConfigurationByClientFTPExportConfigurationID");
            // The key is the only parameter; its name must match the procedure's parameter and the
            // mapper's single case.
            db.AddInParameter(command, "clientFTPExportConfigurationID", DbType.Int32, clientFTPExportConfigurationID);
            return command;
        }
        #endregion

        /// <summary>
        /// Returns the known name exactly as given, with its lowercase first letter, rather than
        /// the entity's property spelling; any other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "clientFTPExportConfigurationID":
                    {
                        return "clientFTPExportConfigurationID";
                    }                
            }
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName),dbParameter);
        }
}
}
