namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;


    /// <summary>
    /// Factory that constructs database commands and parameters for querying the data model for
    /// SQCAction instances based on a given ID.
    /// </summary>
    /// <remarks>
    /// This class was auto-generated on 9/12/2011 10:48:17 AM by abstract factory generation tool.
    /// </remarks>
    internal sealed class GetSQCActionBySQCActionIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<SQCAction> Members
        /// <summary>
        /// Constructs a database command used for querying the data model for an instance based on a given ID.
        /// </summary>
        /// <param name="db">A entlib Database instance.  Used to create command and set parameters.</param>
        /// <param name="SQCActionID">The id of the instance to query for.</param>
        /// <returns>A fully configured DbCommand instance.</returns>
        public DbCommand ConstructSelectCommand(Database db, int SQCActionID)
        {
            // Looks up a single action by identifier through a stored procedure.
            DbCommand command = db.GetStoredProcCommand("GetSQCActionBySQCActionID");
            // The name must match the mapper below so an error on it can be mapped back.
            db.AddInParameter(command, "SQCActionID", DbType.Int32, SQCActionID);
            return command;
        }
        #endregion
        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Maps the db query or parameter name to a corresponding SQCAction property.
        /// </summary>
        /// <param name="dbParameter">The db parameter name to map.</param>
        /// <returns>The corresponding SQCAction property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The identifier is the only name that can be mapped for this query.
            if (dbParameter == "SQCActionID")
            {
                return "SQCActionID";
            }
            else throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
