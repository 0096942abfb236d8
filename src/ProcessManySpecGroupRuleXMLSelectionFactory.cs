using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory for retrieving SpecGroupRule business entities from the database using a stored procedure.
    /// </summary>
    internal sealed class
        ProcessManySpecGroupRuleXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessManySpecGroupRuleXMLSelectionFactory"/> class.
        /// </summary>
        public ProcessManySpecGroupRuleXMLSelectionFactory()
        {
        }

        /// <summary>
        /// Constructs a DbCommand object containing the stored procedure and parameters to use to retrieve business entities.
        /// </summary>
        /// <param name="db">The Database object.</param>
        /// <param name="itemXML">The object containing identifying information.</param>
        /// <returns>A DbCommand instance.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch goes to the database as one string parameter, and the procedure
            // returns the rows that this class's paired factory reads back.
            var command = db.GetStoredProcCommand("ProcessManySpecGroupRuleXML");

            // The parameter is typed as a string, so an empty or null XML string is passed through
            // without any check on this side.
            db.AddInParameter(command, "XML", DbType.String, itemXML);
            return command;
        }

        /// <summary>
        /// Maps the name of the database parameter.
        /// </summary>
        /// <param name="dbParameter">The name of the tbe database parameter.</param>
        /// <returns>The business entity property name linked to the DB parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This is the only parameter this factory adds, so any other name coming back from a
            // database error message is rejected with ArgumentException.
            if (dbParameter == "XML") return "XML";
            throw new ArgumentException(dbParameter);
        }


    } //End of Selection Factory


} //end of namespace
