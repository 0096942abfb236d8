using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
 
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region ProcessManyResultAdditionalUnitXMLSelectionFactory

    /// <summary>
    /// Represents a strategy to select an instance of the <b>ResultAdditionalUnit</b> business entity from the repository.
    /// </summary>
    internal sealed class ProcessManyResultAdditionalUnitXMLSelectionFactory : ISelectionFactory<string>,
                                                 IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory members

        /// <summary>
        /// Constructs a Select command.
        /// </summary>
        /// <param name="db">A reference to the <b>Database</b> instance, which provides the Create methods for Command instances.</param>
        /// <param name="itemXML">The XML document for which to construct the Select command.</param>
        /// <returns>A <b>DbCommand</b> instance, which represents the constructed Select command for the specified business entity.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch goes to the procedure as one XML string, so a single call processes
            // many records.
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyResultAdditionalUnitXML");
            // DbType.String has no fixed size, so large documents are not cut short by a declared
            // length here.
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper

        /// <summary>
        /// Maps the stored procedure parameter name into the passed entity instance's property name.
        /// We also throw the build in exception, if parameter not found.
        /// </summary>
        /// <param name="dbParameter">Name of the db parameter.</param>
        /// <returns>Business entity property name.</returns>
        /// <exception cref="System.ArgumentException">Invalid parameter name: {dbParameter}.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the XML parameter exists, so a validation error raised by the batch procedure
            // can name only that parameter.
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, the exception carries only the parameter name,
                    // with no formatted message.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
    #endregion
}
