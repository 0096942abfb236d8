/*
 * Supplies the parameterless GetAllFromContractDetail call; the NullableIdentity argument only
 * fills the generic selection slot and is ignored. Because the command has no parameters, the name
 * mapper has nothing to map and throws ArgumentException for every name.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess   
{
	internal sealed class GetAllFromContractDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{		
			return db.GetStoredProcCommand("GetAllFromContractDetail");
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
