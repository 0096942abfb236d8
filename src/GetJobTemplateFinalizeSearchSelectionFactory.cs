/*
 * Turns a GetJobTemplateFinalizeSearchIdentity into a call to the GetJobTemplateFinalizeSearch
 * stored procedure, with one input parameter per property. It also maps those parameter names back
 * to the identity's property names, so that a validation error raised by the procedure can name
 * the field it concerns.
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
    #region GetJobTemplateFinalizeSearchSelectionFactory class

    /// <summary>
    /// Defines the <see cref="GetJobTemplateFinalizeSearchSelectionFactory"/> type.
    /// </summary>
	internal sealed class GetJobTemplateFinalizeSearchSelectionFactory : ISelectionFactory< GetJobTemplateFinalizeSearchIdentity >
    {

		#region ConstructSelectCommand method

		public DbCommand ConstructSelectCommand( Database db, GetJobTemplateFinalizeSearchIdentity domainObject )
		{
			DbCommand dbCommand = db.GetStoredProcCommand( "GetJobTemplateFinalizeSearch" );
			
			// Nullable values go straight to AddInParameter with no null branch, unlike the insert
			// and update factories, which add a null property as a parameter without a value.
			db.AddInParameter( dbCommand, "jobTemplateFinalizeID", DbType.Int32, domainObject.JobTemplateFinalizeID );
			db.AddInParameter( dbCommand, "jobTemplateID", DbType.Int32, domainObject.JobTemplateID );
			db.AddInParameter( dbCommand, "locationID", DbType.Int32, domainObject.LocationID );
			db.AddInParameter( dbCommand, "sampleNumber", DbType.String, domainObject.SampleNumber );
			db.AddInParameter( dbCommand, "elementSymbol", DbType.String, domainObject.ElementSymbol );
          	// The three paging parameters follow the five filters; each name must match both the
          	// procedure's parameter and a case in the mapper below.
          	db.AddInParameter( dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage );
            db.AddInParameter( dbCommand, "pageSize", DbType.Int32, domainObject.PageSize );
            db.AddInParameter( dbCommand, "sortBy", DbType.String, domainObject.SortBy );
			
			return dbCommand;
		}
		#endregion
		#region MapDbParameterToBusinessEntityProperty method
		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			// Each of the eight parameter names maps to its PascalCase property, for example
			// "sampleNumber" to "SampleNumber"; an unknown name throws ArgumentException carrying
			// that name.
			switch ( dbParameter )
			{
				
				case "jobTemplateFinalizeID":
					return "JobTemplateFinalizeID";
				
				case "jobTemplateID":
					return "JobTemplateID";
				
				case "locationID":
					return "LocationID";
				
				case "sampleNumber":
					return "SampleNumber";
				
				case "elementSymbol":
					return "ElementSymbol";
				
				case "currentPage":
					return "CurrentPage";
					
				case "pageSize":
					return "PageSize";
					
				case "sortBy":
					return "SortBy";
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
