/*
 * Supplies the parameterless GetAllFromFormSourceSetting command and ignores the NullableIdentity
 * argument. The mapper has no parameters to map, so every name it receives throws
 * ArgumentException.
 */
using System;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromFormSourceSettingSelectionFactory
		: ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region Public Methods

		public DbCommand ConstructSelectCommand( Database db, NullableIdentity nullableIdentity )
		{
			
			return db.GetStoredProcCommand("GetAllFromFormSourceSetting");;
		}

		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName ), dbParameter );
		}

		#endregion Public Methods
    }

}
