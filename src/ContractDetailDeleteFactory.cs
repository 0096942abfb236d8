using System;
using System.Data;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory for constructing delete commands for <see cref="ContractDetail"/>.
    /// </summary>
    internal sealed class ContractDetailDeleteFactory : IDeleteFactory<int>
    {
        /// <summary>
        /// Constructs the delete command for the specified <see cref="ContractDetail"/> identity.
        /// </summary>
        /// <param name="db">The database instance.</param>
        /// <param name="contractDetailID">The primary key for the <see cref="ContractDetail"/> object to be deleted.</param>
        public DbCommand ConstructDeleteCommand(Database db, int contractDetailID)
        {
            // Only the key is sent; whatever rows depend on this record are handled by
            // DeleteContractDetail.
            DbCommand command = db.GetStoredProcCommand("DeleteContractDetail");

            db.AddInParameter(command, "contractDetailID", DbType.Int32, contractDetailID);

            return command;
        }

        /// <summary>
        /// Maps the given database parameter to name of the <see cref="ContractDetail"/> class's property.
        /// </summary>
        /// <param name="dbParameter">The database parameter.</param>
        /// <returns>Name of the <see cref="ContractDetail"/> class's property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "contractDetailID":
                    // This returns the camel-case name unchanged, whereas the other mappers return
                    // Pascal-case property names.
                    return "contractDetailID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
