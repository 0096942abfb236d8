/*
 * Supplies the stored-procedure command that returns every template detail row; it adds no
 * parameters and ignores the NullableIdentity it is given.
 */
using System;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromQCTemplateDetailSelectionFactory : ISelectionFactory
		<NullableIdentity>, IDbToBusinessEntityNameMapper
	{		
		public DbCommand ConstructSelectCommand (Database db, NullableIdentity 
			nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromQCTemplateDetail");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// There are no parameters to map, so every name passed in ends in an
			// ArgumentException.
			throw new ArgumentException(string.Format
				(CultureInfo.CurrentCulture, 
				GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
