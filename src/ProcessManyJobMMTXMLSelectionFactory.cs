using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed class ProcessManyJobMMTXMLSelectionFactory implements the 
    /// interface ISelectionFactory.
    /// ISelectionFactory inherits from IDbToBusinessEntityNameMapper.
    /// ISelectionFactory has one method: ConstructSelectCommand.
    /// </summary>
    internal sealed class ProcessManyJobMMTXMLSelectionFactory
        : ISelectionFactory<string>
    {

        #region ISelectionFactory Members

        /// <summary>
        /// Method ConstructSelectCommand.
        /// Parameters: Database, item XML.
        /// Converts a command valid for the Repository of
        /// Selection Factory (inside the DAL) from a user generated.
        /// After the conversion is completed,
        /// returns the respective DbCommand object.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand cmd = db.GetStoredProcCommand("ProcessManyJobMMTXML");
            // The whole XML batch travels as one string parameter, and an empty string is passed
            // as it is.
            db.AddInParameter(cmd, "XML", DbType.String, itemXML);

            return cmd;
        }

        /// <summary>
        /// Method MapDbParameterToBusinessEntityProperty.
        /// Parameters: parameter description in the data access command.
        /// Returns the message related to the parameter.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // "XML" is the only name recognised. Any other name throws ArgumentException with the
            // name as its message.
            if (dbParameter == "XML")
            {
                return "XML";
            }
            else
            {
                throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }

}
