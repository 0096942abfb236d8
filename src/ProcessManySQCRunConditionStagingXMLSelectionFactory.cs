using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory class for constructing SQCRunConditionStaging select commands.
    /// </summary>
    internal sealed class ProcessManySQCRunConditionStagingXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs an instance of the ProcessManySQCRunConditionStagingXMLSelectionFactory class.
        /// </summary>
        public ProcessManySQCRunConditionStagingXMLSelectionFactory()
        {
        }

        /// <summary>
        /// Constructs a select command.
        /// </summary>
        /// <param name="db">A database object.</param>
        /// <param name="domainObject">A object contains the search parameters.</param>
        /// <returns>A select command.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch travels as one string, so the procedure parses the XML and returns
            // one row per processed item.
            DbCommand cmdProcessManySQCRunConditionStagingXML = db.GetStoredProcCommand("ProcessManySQCRunConditionStagingXML");

            // The value is sent as DbType.String, which maps to nvarchar; the procedure must
            // accept that type for its XML parameter.
            db.AddInParameter(cmdProcessManySQCRunConditionStagingXML, "XML", DbType.String, itemXML);

            return cmdProcessManySQCRunConditionStagingXML;
        }

        /// <summary>
        /// A method that maps a passed in via parameter to the parameter's corresponding SQCRunConditionStaging
        /// business entity property name.
        /// </summary>
        /// <param name="dbParameter">A parameter that is part of a stored procedure.</param>
        /// <returns>A SQCRunConditionStaging object property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "XML" is recognised; this default throws ArgumentException with just the name,
            // not the formatted resource message the other mappers use.
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }
    }
}
