using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class constructs an GetSelectCommand for GetInspectionLocationByInspectionLocationID objects.
    /// </summary>
    internal sealed class GetInspectionLocationByInspectionLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructors
        /// <summary>
        /// The constructor for the GetInspectionLocationByInspectionLocationIDSelectionFactory class.
        /// </summary>
        public GetInspectionLocationByInspectionLocationIDSelectionFactory()
        {
        }
        #endregion

        #region ConstructSelectCommand method
		/// <summary>
        /// Interface IRetrieveGetCommandFactory member.
        /// This method constructs the GetInspectionLocationByInspectionLocationID select command.
        /// </summary>
		/// <param name="db">The Database being used for this Get.</param>
		/// <param name="InspectionLocationID">The InspectionLocationID of the InspectionLocation to get.</param>
        /// <returns>A constructed DbCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database db, int InspectionLocationID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetInspectionLocationByInspectionLocationID");
            db.AddInParameter(dbCommand, "InspectionLocationID", DbType.Int32, InspectionLocationID);
            return dbCommand;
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
            switch (dbParameter)
            {
                // Only this exact spelling maps; "inspectionLocationID" in lower camel case
                // throws.
                case "InspectionLocationID":
                    return "InspectionLocationID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
