/*
 * Supplies the parameterless command behind the repository's list-all method, together with a name
 * mapper that recognises no names.
 */
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromClientFTPExportConfigurationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructors

        /// <summary>
        /// Constructs a GetAllFromClientFTPExportConfigurationSelectionFactory object.
        /// </summary>
        public GetAllFromClientFTPExportConfigurationSelectionFactory()
            : base()
        {
        }

        #endregion

        #region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// The identity argument is never read; the procedure takes no parameters, so none are
        /// added.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity) {
            return db.GetStoredProcCommand("GetAllFromClientFTPExportConfiguration");
        }
        
        #endregion

        /// <summary>
        /// With no parameters to report on, every call throws ArgumentException, so any validation
        /// error from the list-all procedure ends as that exception.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName),dbParameter);
        }
    }
}
