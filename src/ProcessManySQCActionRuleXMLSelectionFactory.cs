namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;


    /// <summary>
    /// Factory that constructs database commands and parameters for querying the data model for
    /// SQCActionRule instances based on a given ID.
    /// </summary>
    /// <remarks>
    /// This class was auto-generated on 9/22/2011 10:30:44 AM by abstract factory generation tool.
    /// </remarks>
    internal sealed class ProcessManySQCActionRuleXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<SQCActionRule> Members
        /// <summary>
        /// Constructs a database command used for querying the data model for an instance based on a given ID.
        /// </summary>
        /// <param name="db">A entlib Database instance.  Used to create command and set parameters.</param>
        /// <param name="itemXML">The XML describing the items to process.</param>
        /// <returns>A fully configured DbCommand instance.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The command is built as a stored-procedure call, so the procedure name must match
            // the database object exactly.
            DbCommand command = db.GetStoredProcCommand("ProcessManySQCActionRuleXML");

            // The whole batch travels as one string parameter; a null itemXML is passed through
            // unchanged to the procedure.
            db.AddInParameter(command, "XML", DbType.String, itemXML);

            return command;            
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Maps the db query or parameter name to a corresponding SQCActionRule property.
        /// </summary>
        /// <param name="dbParameter">The db parameter name to map.</param>
        /// <returns>The corresponding SQCActionRule property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // XML is the only parameter this command has, so it is the only name a validation
            // error can point back to.
            if(dbParameter == "XML")
            {
                return "XML";
            }
            else
            {
                // Any other name is unexpected here and surfaces as an ArgumentException carrying
                // just that name.
                throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
