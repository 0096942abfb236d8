using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Responsible for two essential tasks: preparing a DbCommand object and mapping
    /// between database parameters and object properties. This is an implementation of
    /// ISelectionFactory and IDbToBusinessEntityNameMapper specialized for the ProcessManySubItemsXML
    /// stored procedure.
    /// </summary>
    /// <param name="XML">
    /// Represents the @XML parameter of the stored procedure.
    /// </param>
    internal sealed class ProcessManySubItemsXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region Methods

        /// <summary>
        /// The whole batch is sent as one string parameter named XML, and its format is whatever
        /// the procedure parses.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManySubItemsXML");

            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameterName)
        {
            switch (dbParameterName)
            {
                case "XML":
                    return "XML";

                default:
                    // Unlike the other mappers, this one throws with the parameter name as the
                    // message and no resource text.
                    throw new ArgumentException(dbParameterName);
            }
        }
        #endregion
    }
}
