/*
 * Supplies the command for the parameterless GetAllFromJobTemplateFinalize stored procedure, plus
 * a parameter-name mapper that accepts no names at all.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetAllFromJobTemplateFinalizeSelectionFactory class

    /// <summary>
    /// Defines the <see cref="GetAllFromJobTemplateFinalizeSelectionFactory"/> type.
    /// </summary>
	internal sealed class GetAllFromJobTemplateFinalizeSelectionFactory : ISelectionFactory< NullableIdentity >
    {

		#region ConstructSelectCommand method

		public DbCommand ConstructSelectCommand( Database db, NullableIdentity nullableIdentity )
		{
			// The identity argument is ignored, and the procedure receives no parameters.
			return db.GetStoredProcCommand( "GetAllFromJobTemplateFinalize" );
		}
		#endregion
		#region MapDbParameterToBusinessEntityProperty method
		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			// With no parameters to map, every name is rejected; the name passed in becomes the
			// exception's ParamName.
			throw new ArgumentException(
                String.Format( 
                    CultureInfo.CurrentCulture, 
                    GenericResources.InvalidParameterName ), 
                dbParameter );
		}
		#endregion
	}
	#endregion
}
