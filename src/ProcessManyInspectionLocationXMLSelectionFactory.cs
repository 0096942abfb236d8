using System;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Passes a whole batch of inspection locations to the procedure as a single XML string, in one
    /// call instead of one call per row.
    /// </summary>
    internal sealed class ProcessManyInspectionLocationXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<string> Members

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyInspectionLocationXML");

            // The XML goes in as DbType.String. Its format is whatever the procedure expects;
            // nothing is checked here.
            db.AddInParameter(dbCommand, "XML", System.Data.DbType.String, itemXML);
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// This factory is always used for selecting lists of data, so here
        /// only one select parameter is used not a whole domain object.  
        /// Return the value of the only select parameter.
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // "XML" is the only parameter name, and it maps to itself. Any other name throws, with
            // the name itself as the exception message.
            if (dbParameter == "XML")
                return "XML";
            else
                throw new ArgumentException(dbParameter);
        }
        #endregion
    }
}
