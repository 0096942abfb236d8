namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;


    /// <summary>
    /// Factory that constructs database commands and parameters for deleting
    /// SQCAction instances from the database.
    /// </summary>
    /// <remarks>
    /// This class was auto-generated on 9/12/2011 10:48:17 AM by abstract factory generation tool.
    /// </remarks>
    internal sealed class SQCActionDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members
        /// <summary>
        /// Constructs a database command used for deleting the instance with the given id from the database.
        /// </summary>
        /// <param name="db">A entlib Database instance.  Used to create command and set parameters.</param>
        /// <param name="SQCActionID">The id of the SQCAction to delete.</param>
        /// <returns>A fully configured DbCommand instance.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int SQCActionID)
        {
            // Deletion is keyed on the identifier alone.
            DbCommand command = db.GetStoredProcCommand("DeleteSQCAction");
            // The parameter name must match the one the mapper checks so a validation error can be
            // mapped.
            db.AddInParameter(command, "SQCActionID", DbType.Int32, SQCActionID);
            return command;
        }
        #endregion

        /// <summary>
        /// Maps the db query or parameter name to a corresponding SQCAction property.
        /// </summary>
        /// <param name="dbParameter">The db parameter name to map.</param>
        /// <returns>The corresponding SQCAction property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the identifier can appear in a validation error from the delete procedure.
            if (dbParameter == "SQCActionID")
            {
                return "SQCActionID";
            }
            else
            {
                // Any other name raises ArgumentException instead of a validation exception.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
