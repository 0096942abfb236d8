/*
 * Supplies the command for the GetAllFromPreformaDetailSchemeElement stored procedure, which takes
 * no parameters, so the identity argument is ignored.
 */
using System;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromPreformaDetailSchemeElementSelectionFactory
		: ISelectionFactory<NullableIdentity>
		, IDbToBusinessEntityNameMapper
	{
#region "ISelectionFactory Members"

		public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromPreformaDetailSchemeElement");
		}
#endregion

#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// There are no parameters to map, so every name throws ArgumentException, with the name
		/// passed as the exception's parameter name.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException( string.Format(System.Globalization.CultureInfo.CurrentCulture,
				BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter); 
		}
	}
#endregion


}
