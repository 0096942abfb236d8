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
    /// This class constructs an DeleteCommand for InspectionLocation objects.
    /// </summary>
    internal sealed class InspectionLocationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructors
        /// <summary>
        /// The constructor for the InspectionLocationDeleteFactory class.
        /// </summary>
        public InspectionLocationDeleteFactory()
        {
        }
        #endregion

        #region ConstructDeleteCommand method
		/// <summary>
        /// Interface IDeleteFactory member.
        /// This method constructs the DeleteCommand.
        /// </summary>
		/// <param name="db">The Database being used for this Delete.</param>
		/// <param name="InspectionLocationID">The InspectionLocationID of the InspectionLocation to be deleted.</param>
        /// <returns>A constructed DbCommand object.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int InspectionLocationID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteInspectionLocation");
            // The parameter name is capitalised to match the case in the mapper below.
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
                // Any other name, including a lower-case spelling, throws.
                case "InspectionLocationID":
                    return "InspectionLocationID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
