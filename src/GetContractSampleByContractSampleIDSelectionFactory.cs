/*
 * Builds the "GetContractSampleByContractSampleID" command, binding the key as its single Int32
 * input. The name mapper recognises only that one Pascal-case parameter name.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetContractSampleByContractSampleIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public GetContractSampleByContractSampleIDSelectionFactory()
        {
        }
        public DbCommand ConstructSelectCommand(Database db, int ContractSampleID)
		{
			var command = db.GetStoredProcCommand("GetContractSampleByContractSampleID");
			// This parameter name is Pascal case, unlike the camel-case names in the insert and
			// update factories, and the mapper below matches this spelling exactly.
			db.AddInParameter(command, "ContractSampleID", DbType.Int32, ContractSampleID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Maps to itself because parameter and property share the same spelling.
                case "ContractSampleID":
                    return "ContractSampleID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
