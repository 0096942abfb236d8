/*
 * Supplies the command for the parameterless GetAllFromJobTemplate stored procedure, together with
 * a name mapper that has no parameters to map. A repository would call ConstructSelectCommand, run
 * it, and turn each row into an object with a matching domain-object factory.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromJobTemplateSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
#region ISelectionFactory<NullableIdentity> Members

		public GetAllFromJobTemplateSelectionFactory()
		{
		}

		/// <summary>
		/// The identity argument exists only to satisfy ISelectionFactory&lt;NullableIdentity&gt;.
		/// It is ignored, and no parameters are added.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromJobTemplate");
		}
#endregion
#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Every name is rejected, because this procedure declares no parameters that a
			// validation error could point back to.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
#endregion
	}
}
