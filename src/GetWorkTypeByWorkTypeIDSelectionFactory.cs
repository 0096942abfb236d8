using System;

using System.Data;

using System.Data.Common;


using System.Globalization;

using System.Runtime.Versioning;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;



namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command for the GetWorkTypeByWorkTypeID procedure and maps its parameter names
    /// back to WorkType properties for validation errors.
    /// </summary>
    internal sealed class GetWorkTypeByWorkTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        /// <summary>
        /// Construct a Data Transfer Object (in this case a DbCommand) to facilitate the calling
        /// of a stored procedure.
        /// </summary>
        /// <param name="db">A Database providing the abstraction for supported data sources.</param>
        /// <param name="WorkTypeID">WorkTypeID.</param>
        /// <returns>A DbCommand.</returns>
         public DbCommand ConstructSelectCommand(Database db, int WorkTypeID)
        {
           DbCommand cmd = db.GetStoredProcCommand("GetWorkTypeByWorkTypeID");
        // The parameter name must match the procedure's parameter, and the mapper below must use
        // the same spelling.
        db.AddInParameter(cmd, "WorkTypeID", DbType.Int32, WorkTypeID);

            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This switch is called when a procedure raises a validation error, to turn the
            // parameter name into a property name. Any name it does not list throws an
            // ArgumentException.
            switch (dbParameter)
            {
    case "WorkTypeID":
    return "WorkTypeID";

                default:
                   throw new ArgumentException( string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
