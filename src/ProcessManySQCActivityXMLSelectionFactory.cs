using BraveNor.LIMS.DAL.BusinessEntities;

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements the construction of commands to select instances of the SQCActivity type.
    /// </summary>
    internal sealed class ProcessManySQCActivityXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes an instance of the <see cref="ProcessManySQCActivityXMLSelectionFactory"/> class.
        /// </summary>
        public ProcessManySQCActivityXMLSelectionFactory()
        {
        }

		/// <summary>
        /// Constructs a <see cref="DbCommand"/> to select a collection of instances of the <see cref="SQCActivity"/> type.
        /// </summary>
        /// <param name="db">The <see cref="Database"/> instance that is the target of the selection.</param>
        /// <param name="itemXML">A <see cref="String"/> value identifying the instance.</param>
        /// <returns>A <see cref="DbCommand"/> instance that can retrieve a collection of instances of the <see cref="SQCActivity"/> type.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
			// The whole batch travels as one string parameter, and the rows the procedure returns
			// come back as SQCActivity instances.
			DbCommand command = db.GetStoredProcCommand("ProcessManySQCActivityXML");

			// DbType.String sends the XML as Unicode text; its content is not checked here.
			db.AddInParameter(command, "XML", DbType.String, itemXML);

            return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of a <see cref="DbCommand"/> parameter to the corresponding name 
        /// of the associated <see cref="SQCActivity"/> property.
        /// </summary>
        /// <param name="dbParameter">The name of the <see cref="DbCommand"/> parameter to map.</param>
        /// <returns>The name of the corresponding property for the <see cref="SQCActivity"/> property.</returns>
		/// <exception cref="System.ArgumentException">Property name not defined: dbParameter</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The lookup maps "XML" to itself because there is no entity property of that name;
            // the validation error names the batch input.
            if (dbParameter == "XML")
                return "XML";

			// Unlike the other mappers, the exception message here is only the parameter name,
			// with no resource text.
			throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
