/*
 * Prepares the call to the GetSpecGroupRuleBySpecGroupRuleID stored procedure with its single
 * Int32 input. When an error names that input, it maps the name back to the entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSpecGroupRuleBySpecGroupRuleIDSelectionFactory : ISelectionFactory<int >, IDbToBusinessEntityNameMapper
    {
        public GetSpecGroupRuleBySpecGroupRuleIDSelectionFactory() {}

        public DbCommand ConstructSelectCommand(Database db, int  SpecGroupRuleID)
        {
            DbCommand command; 
            command = db.GetStoredProcCommand("GetSpecGroupRuleBySpecGroupRuleID");
            // This parameter name must stay identical to the one the mapper below recognises, or
            // errors naming it cannot be translated.
            db.AddInParameter(command, "SpecGroupRuleID", DbType.Int32, SpecGroupRuleID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "SpecGroupRuleID" maps, onto the property of the same name. Any other name
            // throws ArgumentException carrying it as ParamName.
            switch (dbParameter)
            {
                case "SpecGroupRuleID":
                    return "SpecGroupRuleID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
