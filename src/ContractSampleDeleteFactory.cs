/*
 * Builds the command that deletes one contract sample by calling DeleteContractSample with its
 * integer key. It also maps that single parameter name to the entity property for error reporting.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ContractSampleDeleteFactory : IDeleteFactory<int>
    {
        public DbCommand ConstructDeleteCommand(Database db, int ContractSampleID)
        {
            var command = db.GetStoredProcCommand("DeleteContractSample");
            db.AddInParameter(command, "ContractSampleID", DbType.Int32, ContractSampleID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "ContractSampleID":
                    return "ContractSampleID";
                // Names other than ContractSampleID throw ArgumentException, since the delete
                // command has no other parameter.
                default:
                    throw new System.ArgumentException(
                        string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        DataAccess.Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
