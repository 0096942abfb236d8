/*
 * Builds the DeleteJobTemplateFinalize stored-procedure call for a single finalize record ID, and
 * maps that one parameter name for error reporting.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region JobTemplateFinalizeDeleteFactory class

    /// <summary>
    /// Defines the <see cref="JobTemplateFinalizeDeleteFactory"/> type.
    /// </summary>
	internal sealed class JobTemplateFinalizeDeleteFactory : IDeleteFactory< int >
    {
		#region ConstructDeleteCommand method

		public DbCommand ConstructDeleteCommand( Database db, int jobTemplateFinalizeID )
		{
			var dbCommand = db.GetStoredProcCommand( "DeleteJobTemplateFinalize" );
			// The ID is the only parameter, and its name must match both the procedure and the
			// case label below.
			db.AddInParameter( dbCommand, "jobTemplateFinalizeID", DbType.Int32, jobTemplateFinalizeID );

			return dbCommand;
		}
		#endregion
		#region MapDbParameterToBusinessEntityProperty method

		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			// The single known name is returned as given, still starting lower-case; any other
			// name throws ArgumentException naming it.
			switch ( dbParameter )
			{
				case "jobTemplateFinalizeID":
					return "jobTemplateFinalizeID";
			}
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
