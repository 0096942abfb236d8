#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion // Using Directives

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region ReportBatchEventInsertFactory class
	/// <summary>
	/// The ReportBatchEventInsertFactory contains the functionality to perform the stored procedure for Inserting ReportBatchEvent.
	/// This generated class was created on 25/01/2012 10:04:52
	/// </summary>
	internal sealed class ReportBatchEventInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ReportBatchEvent>
	{
		#region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportBatchEventInsertFactory"/> class.
        /// </summary>/// <remarks>
		/// We are making use of the IInsertFactory interface.
		/// </remarks>            
		/// <history>
		/// [Created Generated] 19/09/2006
		/// </history>
        public ReportBatchEventInsertFactory()
        {
        }

		#endregion // Construction

		#region IInsertFactory<ReportBatchEvent> Members

		/// <summary>
		/// Construct the command which calls the insert stored procedure
		/// </summary>
		/// <param name="db">database object</param>
		/// <param name="reportBatchEvent">reportBatchEvent object</param> 
		/// <returns><see cref="DbCommand"/> the insert procedure call for a <see cref="ReportBatchEvent"/>.</returns>
		/// <history>
		/// [Created generated] 19/09/2006
		/// </history>
		public DbCommand ConstructInsertCommand(Database db, ReportBatchEvent reportBatchEvent)
        {
			// Retrieve the stored procedure.
			DbCommand command = db.GetStoredProcCommand("InsertReportBatchEvent");

			#region validate if parameter needed

			// We are checking the nullity of the property, if not null we are passing with AddParaMeter
			// otherwise passing only the parameter name.
			
			if(reportBatchEvent.Title == null)			
				db.AddInParameter(command, "title", DbType.String); 
			else			
				db.AddInParameter(command, "title", DbType.String, reportBatchEvent.Title);

			// Passing only the name and type adds a parameter with no value for a null property,
			// so the procedure gets a parameter with no value rather than an empty string.
			if(reportBatchEvent.Description == null)			
				db.AddInParameter(command, "description", DbType.String); 
			else			
				db.AddInParameter(command, "description", DbType.String, reportBatchEvent.Description);

			if(reportBatchEvent.ReportType == null)			
				db.AddInParameter(command, "reportType", DbType.String); 
			else			
				db.AddInParameter(command, "reportType", DbType.String, reportBatchEvent.ReportType);

			if(reportBatchEvent.ReportingTemplateID == null)			
				db.AddInParameter(command, "reportingTemplateID", DbType.Int32); 
			else			
				db.AddInParameter(command, "reportingTemplateID", DbType.Int32, reportBatchEvent.ReportingTemplateID);

			if(reportBatchEvent.EmailTemplateID == null)			
				db.AddInParameter(command, "emailTemplateID", DbType.Int32); 
			else			
				db.AddInParameter(command, "emailTemplateID", DbType.Int32, reportBatchEvent.EmailTemplateID);

			// showDetail is always passed with its value; there is no null branch for it, unlike
			// most of the fields around it.
			db.AddInParameter(command, "showDetail", DbType.Boolean, reportBatchEvent.ShowDetail);

			if(reportBatchEvent.LocationID == null)			
				db.AddInParameter(command, "locationID", DbType.Int32); 
			else			
				db.AddInParameter(command, "locationID", DbType.Int32, reportBatchEvent.LocationID);

			if(reportBatchEvent.DivisionID == null)			
				db.AddInParameter(command, "divisionID", DbType.Int16); 
			else			
				db.AddInParameter(command, "divisionID", DbType.Int16, reportBatchEvent.DivisionID);

			// active is likewise always passed with its value, with no null branch.
			db.AddInParameter(command, "active", DbType.Boolean, reportBatchEvent.Active);
			
			if (reportBatchEvent.BelongsTo == null)
				db.AddInParameter(command, "belongsTo", DbType.String);
			else
                db.AddInParameter(command, "belongsTo", DbType.String, reportBatchEvent.BelongsTo);

			if(reportBatchEvent.RecordID == null)			
				db.AddInParameter(command, "recordID", DbType.Int64); 
			else			
				db.AddInParameter(command, "recordID", DbType.Int64, reportBatchEvent.RecordID);

			if(reportBatchEvent.Flags == null)			
				db.AddInParameter(command, "flags", DbType.Int32); 
			else			
				db.AddInParameter(command, "flags", DbType.Int32, reportBatchEvent.Flags);

			if(reportBatchEvent.CreatedBy == null)			
				db.AddInParameter(command, "createdBy", DbType.String); 
			else			
				db.AddInParameter(command, "createdBy", DbType.String, reportBatchEvent.CreatedBy);

			// createdOn and lastUpdatedOn take whatever the caller has set; no timestamp is
			// produced here.
			if(reportBatchEvent.CreatedOn == null)			
				db.AddInParameter(command, "createdOn", DbType.DateTime); 
			else			
				db.AddInParameter(command, "createdOn", DbType.DateTime, reportBatchEvent.CreatedOn);

			if(reportBatchEvent.LastUpdatedBy == null)			
				db.AddInParameter(command, "lastUpdatedBy", DbType.String); 
			else			
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, reportBatchEvent.LastUpdatedBy);

			if(reportBatchEvent.LastUpdatedOn == null)			
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime); 
			else			
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, reportBatchEvent.LastUpdatedOn);
			
			#endregion /// validate if parameter needed
			
			// Pass out parameters to capture return values from the stored procedure.        
			db.AddOutParameter(command, "reportBatchEventID", DbType.Int32, 4);
			
			// The out parameter is declared as "reportBatchEventID" with a 4-byte size for an
			// Int32. SetNewID reads it back after execution under the name "ReportBatchEventID".
			return command;
        }
		
		/// <summary>
		/// Reads the new ID from the database call and populates the object correctly.
		/// </summary>
		/// <param name="db">db object.</param> 
		/// <param name="command">Command object.</param> 
		/// <param name="reportBatchEvent">object param.</param> 
		/// <history>
		/// [Created generated] 19/09/2006
		/// </history>
		public void SetNewID(Database db, DbCommand command, ReportBatchEvent reportBatchEvent)
		{
			// We are retrieving ReportBatchEventIDNewField from the database.
			Int32 reportBatchEventIDNewField = (Int32) db.GetParameterValue(command, "ReportBatchEventID");

			// We are setting the ReportBatchEventID with reportBatchEventIDNewField.
			reportBatchEvent.ReportBatchEventID = reportBatchEventIDNewField;
		}


		#endregion // IInsertFactory<ReportBatchEvent> Members

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Return the name of the business entity property which maps to the database
		/// parameter with the specified name.
		/// </summary>
		/// <param name="dbParameter">The database parameter to map.</param>
		/// <returns>The associated business entity property.</returns>
		/// <history>
		/// [Created Generated] 19/09/2006
		/// </history>
		/// <exception cref="ArgumentException">This exception will be raised if the name
		/// of the business entity property with the specified name cannot be found</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{			
			// These cases must match the insert parameter names so that a validation error from
			// the procedure can be turned into an entity property name.
			switch(dbParameter)
			{
				case "reportBatchEventID":
					return "ReportBatchEventID";
                                    											
				case "title":
					return "Title";
                                    											
				case "description":
					return "Description";
                                    											
				case "reportType":
					return "ReportType";
                                    											
				case "reportingTemplateID":
					return "ReportingTemplateID";
                                    											
				case "emailTemplateID":
					return "EmailTemplateID";
                                    											
				case "showDetail":
					return "ShowDetail";
                                    											
				case "locationID":
					return "LocationID";
                                    											
				case "divisionID":
					return "DivisionID";
                                    											
				case "active":
					return "Active";
					
				case "belongsTo":
					return "BelongsTo";
					
				case "recordID":
					return "RecordID";
					
				case "flags":
					return "Flags";
					
				case "createdBy":
					return "CreatedBy";
					
				case "createdOn":
					return "CreatedOn";
					
				case "lastUpdatedBy":
					return "LastUpdatedBy";
					
				case "lastUpdatedOn":
					return "LastUpdatedOn";
						
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion // IDbToBusinessEntityNameMapper  Members
    }
	#endregion // ReportBatchEventInsertFactory class
}
