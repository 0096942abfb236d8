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
    /// SQCActionRule instances from the database.
    /// </summary>
    /// <remarks>
    /// This class was auto-generated on 9/22/2011 10:30:44 AM by abstract factory generation tool.
    /// </remarks>
    internal sealed class SQCActionRuleDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members
        /// <summary>
        /// Constructs a database command used for deleting the instance with the given id from the database.
        /// </summary>
        /// <param name="db">A entlib Database instance.  Used to create command and set parameters.</param>
        /// <param name="SQCActionRuleID">The id of the SQCActionRule to delete.</param>
        /// <returns>A fully configured DbCommand instance.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int SQCActionRuleID)
        {
            // Deletion is keyed on the identifier alone; no other field is sent.
            DbCommand command = db.GetStoredProcCommand("DeleteSQCActionRule");
            // The parameter name must match the name checked in
            // MapDbParameterToBusinessEntityProperty, or a validation error on it cannot be
            // mapped.
            db.AddInParameter(command, "SQCActionRuleID", DbType.Int32, SQCActionRuleID);
            return command;
        }
        #endregion

        /// <summary>
        /// Maps the db query or parameter name to a corresponding SQCActionRule property.
        /// </summary>
        /// <param name="dbParameter">The db parameter name to map.</param>
        /// <returns>The corresponding SQCActionRule property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the identifier can be named in a validation error raised by the delete
            // procedure.
            if (dbParameter == "SQCActionRuleID")
            {
                return "SQCActionRuleID";
            }
            else
            {
                // An unknown name becomes an ArgumentException instead of a validation exception,
                // so the procedure's error text must use this exact name.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
