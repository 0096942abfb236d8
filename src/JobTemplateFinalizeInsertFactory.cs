/*
 * Builds the InsertJobTemplateFinalize stored-procedure command from a JobTemplateFinalize, then
 * copies the database-assigned ID back onto that same entity. ConstructInsertCommand adds ten
 * input parameters and one output parameter for the new ID. SetNewID reads that output value, so
 * it only gives a result after the command built here has been executed. The name mapper serves
 * validation errors raised by the procedure.
 */
using System.Data;
using System.Data.Common;
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region JobTemplateFinalizeInsertFactory class

    /// <summary>
    /// Defines the <see cref="JobTemplateFinalizeInsertFactory"/> type.
    /// </summary>
	internal sealed class JobTemplateFinalizeInsertFactory : IInsertFactory< JobTemplateFinalize >
    {

		#region ConstructInsertCommand method

		public DbCommand ConstructInsertCommand( Microsoft.Practices.EnterpriseLibrary.Data.Database db, JobTemplateFinalize jobTemplateFinalize )
		{
			// Input parameters are added in alphabetical order, with the output parameter placed
			// among them by name.
			DbCommand dbCommand = db.GetStoredProcCommand( "InsertJobTemplateFinalize" );
		
			// Each null-checked property is added without a value when null, and with the
			// property's value otherwise.
			if ( jobTemplateFinalize.CreatedBy == null )
			{
				db.AddInParameter( dbCommand, "createdBy", DbType.String );
			}
			else
			{
				db.AddInParameter( dbCommand, "createdBy", DbType.String, jobTemplateFinalize.CreatedBy );
			}
			
			if ( jobTemplateFinalize.CreatedOn == null )
			{
				db.AddInParameter( dbCommand, "createdOn", DbType.DateTime );
			}
			else
			{
				db.AddInParameter( dbCommand, "createdOn", DbType.DateTime, jobTemplateFinalize.CreatedOn );
			}
			
			if ( jobTemplateFinalize.ElementSymbol == null )
			{
				db.AddInParameter( dbCommand, "elementSymbol", DbType.String );
			}
			else
			{
				db.AddInParameter( dbCommand, "elementSymbol", DbType.String, jobTemplateFinalize.ElementSymbol );
			}
			
			if ( jobTemplateFinalize.Entry == null )
			{
				db.AddInParameter( dbCommand, "entry", DbType.String );
			}
			else
			{
				db.AddInParameter( dbCommand, "entry", DbType.String, jobTemplateFinalize.Entry );
			}
			
			if ( jobTemplateFinalize.Flags == null )
			{
				db.AddInParameter( dbCommand, "flags", DbType.Int32 );
			}
			else
			{
				db.AddInParameter( dbCommand, "flags", DbType.Int32, jobTemplateFinalize.Flags );
			}
			
			// jobTemplateFinalizeID is registered as an output parameter, and SetNewID reads it
			// back by this same name after execution.
			db.AddOutParameter( dbCommand, "jobTemplateFinalizeID", DbType.Int32, jobTemplateFinalize.JobTemplateFinalizeID );
			
			// jobTemplateID and locationID are passed without a null check.
			db.AddInParameter( dbCommand, "jobTemplateID", DbType.Int32, jobTemplateFinalize.JobTemplateID );
			
			if ( jobTemplateFinalize.LastUpdatedBy == null )
			{
				db.AddInParameter( dbCommand, "lastUpdatedBy", DbType.String );
			}
			else
			{
				db.AddInParameter( dbCommand, "lastUpdatedBy", DbType.String, jobTemplateFinalize.LastUpdatedBy );
			}
			
			if ( jobTemplateFinalize.LastUpdatedOn == null )
			{
				db.AddInParameter( dbCommand, "lastUpdatedOn", DbType.DateTime );
			}
			else
			{
				db.AddInParameter( dbCommand, "lastUpdatedOn", DbType.DateTime, jobTemplateFinalize.LastUpdatedOn );
			}
			
			db.AddInParameter( dbCommand, "locationID", DbType.Int32, jobTemplateFinalize.LocationID );
			
			if ( jobTemplateFinalize.SampleNumber == null )
			{
				db.AddInParameter( dbCommand, "sampleNumber", DbType.String );
			}
			else
			{
				db.AddInParameter( dbCommand, "sampleNumber", DbType.String, jobTemplateFinalize.SampleNumber );
			}
			
			return dbCommand;
		}
		#endregion	
		#region SetNewID method

		public void SetNewID( Database db, System.Data.Common.DbCommand command, JobTemplateFinalize jobTemplateFinalize )
		{	
			// The cast to int throws InvalidCastException if the output value is DBNull or not an
			// int.
			int value = (int)db.GetParameterValue( command, "jobTemplateFinalizeID" );
			
			// The new key reaches the caller only through the entity passed in, since nothing is
			// returned.
			jobTemplateFinalize.JobTemplateFinalizeID = value;
		}
		#endregion
		
		#region MapDbParameterToBusinessEntityProperty method

		/// <summary>
		/// Only the ten input parameters are mapped, each to its PascalCase property; the output
		/// parameter jobTemplateFinalizeID has no case, so like any unknown name it throws
		/// ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			switch ( dbParameter )
			{
				case "createdBy":
					return "CreatedBy";
				
				case "createdOn":
					return "CreatedOn";
				
				case "elementSymbol":
					return "ElementSymbol";
				
				case "entry":
					return "Entry";
				
				case "flags":
					return "Flags";
				
				case "jobTemplateID":
					return "JobTemplateID";
				
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				
				case "locationID":
					return "LocationID";
				
				case "sampleNumber":
					return "SampleNumber";
				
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
