/*
 * Wraps a caller-supplied XML string in a command for the batch procedure and maps that
 * procedure's single parameter name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyMaterialSafetyDataXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper {
        public DbCommand ConstructSelectCommand(Database db, string itemXML) {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyMaterialSafetyDataXML");
            // Bound as DbType.String, so the XML travels as text, and itemXML is added without any
            // null check.
            db.AddInParameter(dbCommand, "XML", System.Data.DbType.String, itemXML);
            return dbCommand;
        }
        #region MapDbParameterToBusinessEntityProperty
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            switch (dbParameter) {
                // XML maps to itself, so a validation error on it reports the name XML; any other
                // name throws ArgumentException whose message is just that name.
                case "XML": return "XML";
                default: throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
