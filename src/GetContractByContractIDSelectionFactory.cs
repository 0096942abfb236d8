/*
 * Builds the command that fetches one contract by its integer ID, and maps that command's single
 * parameter name back to an entity property name.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;

namespace BraveNor.LIMS.DAL.DataAccess {
    internal sealed class GetContractByContractIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper {
        // NOTE: there's only one parameter so the Identity will be the Parameter which matches the name of the column defined in the discreet
        // DomainObjectRow attribute.
        public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, int contractID) {
            // One 32-bit input parameter named contractID is added. The name passed here must
            // equal the case label in the mapper below, or the mapping throws.
            DbCommand command = db.GetStoredProcCommand("GetContractByContractID");
            db.AddInParameter(command, "contractID", DbType.Int32, contractID);
            return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // The switch compares strings case-sensitively, so "ContractID" with a capital C falls
            // to the default branch and throws ArgumentException with that name as ParamName.
            switch (dbParameter) {
                case "contractID":
                    return "contractID";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
