/*
 * Builds the stored-procedure call that fetches one finalize record by its integer ID, and maps
 * that procedure's parameter name back for error reporting.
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
    #region GetJobTemplateFinalizeByJobTemplateFinalizeIDSelectionFactory class

    /// <summary>
    /// Defines the <see cref="GetJobTemplateFinalizeByJobTemplateFinalizeIDSelectionFactory"/> type.
    /// </summary>
    internal sealed class GetJobTemplateFinalizeByJobTemplateFinalizeIDSelectionFactory : ISelectionFactory< int >
    {

		#region ConstructSelectCommand method

		public DbCommand ConstructSelectCommand( Database db, int jobTemplateFinalizeID )
		{
			DbCommand dbCommand = db.GetStoredProcCommand( "GetJobTemplateFinalizeByJobTemplateFinalizeID" );
			
			// This parameter name has to match both the stored procedure's parameter and the case
			// label in MapDbParameterToBusinessEntityProperty below.
			db.AddInParameter( dbCommand, "jobTemplateFinalizeID", DbType.Int32, jobTemplateFinalizeID );
			
			return dbCommand;
		}
		#endregion
		#region MapDbParameterToBusinessEntityProperty method
		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			// Only the single ID parameter is known, and it is returned with its spelling
			// unchanged; any other name throws ArgumentException with that name as ParamName.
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
