namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// This class is responsible for processing many WorkCenterTypes given as XML and returning the results.
    /// </summary>
    internal sealed class ProcessManyWorkCenterTypeXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The database object.</param>
        /// <param name="itemXML">The item XML.</param>
        /// <returns>The database command to retrieve the data.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch goes to the procedure as one string parameter. Parsing it and
            // applying each item are left to the database.
            DbCommand command = db.GetStoredProcCommand("ProcessManyWorkCenterTypeXML");
            db.AddInParameter(command, "XML", DbType.String, itemXML);
            return command;
        }

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>Business entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
            {
                return "XML";
            }

            // Any name other than XML throws. Unlike the other mappers, the message here is only
            // the parameter name.
            throw new ArgumentException(dbParameter);
        }
    }
}
