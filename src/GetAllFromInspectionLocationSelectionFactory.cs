using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.SqlClient;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class constructs an GetSelectCommand for GetAllFromInspectionLocation objects.
    /// </summary>
    internal sealed class GetAllFromInspectionLocationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructors
        /// <summary>
        /// The constructor for the GetAllFromInspectionLocationSelectionFactory class.
        /// </summary>
        public GetAllFromInspectionLocationSelectionFactory()
        {
        }
        #endregion

        #region ConstructSelectCommand method
		/// <summary>
        /// Interface IRetrieveGetCommandFactory member.
        /// This method constructs the GetAllFromInspectionLocation select command.
        /// </summary>
		/// <param name="db">The Database being used for this Get.</param>
		/// <param name="nullableIdentity">A NullableIdentity object.</param>
        /// <returns>A constructed DbCommand object.</returns>
        /// <remarks>
        /// This SProc has no parameters.
        /// </remarks>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so the NullableIdentity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromInspectionLocation");
        }
        #endregion

        #region MapDbParameterToBuisinessEntityProperty
        /// <summary>
        /// Interface member IDbToBusinessEntityNameMapper.
        /// This maps database parameters to businesss entity properties.
        /// Used for error handling to map where errors occur so the calling code
        /// can match up the field that had the error to the UI.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The name of the business entity object</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameter is ever sent, so any name passed in here is unknown and always throws.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
