/*
 * Builds the command for the GetAllFromSpecGroupRule stored procedure, which takes no parameters,
 * and never reads the identity argument.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromSpecGroupRuleSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromSpecGroupRuleSelectionFactory() {}

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            DbCommand command; 
            command = db.GetStoredProcCommand("GetAllFromSpecGroupRule");
            return command;
        }

        /// <summary>
        /// The command carries no parameters, so no database parameter name can be mapped. Every
        /// call throws ArgumentException, with the given name as ParamName.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
