#region Using Directives

using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion // Using Directives

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region ProcessManyReportBatchEventXMLFactory class
    /// <summary>
	/// Class which provides a simple means of constructing and populating a <see cref="ReportBatchEvent"/> domain object.
    /// This generated class was created on 24/01/2012 09:42:48
    /// </summary>
	/// <remarks>
	/// We are making use of the IDomainObjectFactory interface.
	/// </remarks>
	internal class ProcessManyReportBatchEventXMLFactory : IDomainObjectFactory<ReportBatchEvent>
	{
		#region IDomainObjectFactory Members

        /// <summary>
		/// Construct a fully initialized <see cref="ReportBatchEvent"/> object
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> from which to construct the domain object</param>
        /// <returns><see cref="ReportBatchEvent"/></returns>
		/// <history>
		/// [Created Generated]  19/09/2006
		/// </history>				
		public ReportBatchEvent Construct(IDataReader reader)
		{
			// This reads the same columns as the by-ID factory plus ActionRequired, which the bulk
			// procedure must return on every row.
			ReportBatchEvent businessEntity = new ReportBatchEvent();
			
			#region construct the data from database to populate the object

			int indexOfReportBatchEventIDColumn = reader.GetOrdinal("ReportBatchEventID");
			if(!reader.IsDBNull(indexOfReportBatchEventIDColumn))
			{
				businessEntity.ReportBatchEventID = reader.GetInt32(indexOfReportBatchEventIDColumn);
			}
						
			int indexOfTitleColumn = reader.GetOrdinal("Title");
			if(!reader.IsDBNull(indexOfTitleColumn))
			{
				businessEntity.Title = reader.GetString(indexOfTitleColumn);
			}
						
			int indexOfDescriptionColumn = reader.GetOrdinal("Description");
			if(!reader.IsDBNull(indexOfDescriptionColumn))
			{
				businessEntity.Description = reader.GetString(indexOfDescriptionColumn);
			}
						
			int indexOfReportTypeColumn = reader.GetOrdinal("ReportType");
			if(!reader.IsDBNull(indexOfReportTypeColumn))
			{
				businessEntity.ReportType = reader.GetString(indexOfReportTypeColumn);
			}
						
			int indexOfReportingTemplateIDColumn = reader.GetOrdinal("ReportingTemplateID");
			if(!reader.IsDBNull(indexOfReportingTemplateIDColumn))
			{
				businessEntity.ReportingTemplateID = reader.GetInt32(indexOfReportingTemplateIDColumn);
			}
						
			int indexOfEmailTemplateIDColumn = reader.GetOrdinal("EmailTemplateID");
			if(!reader.IsDBNull(indexOfEmailTemplateIDColumn))
			{
				businessEntity.EmailTemplateID = reader.GetInt32(indexOfEmailTemplateIDColumn);
			}
						
			int indexOfShowDetailColumn = reader.GetOrdinal("ShowDetail");
			if(!reader.IsDBNull(indexOfShowDetailColumn))
			{
				businessEntity.ShowDetail = reader.GetBoolean(indexOfShowDetailColumn);
			}
						
			int indexOfLocationIDColumn = reader.GetOrdinal("LocationID");
			if(!reader.IsDBNull(indexOfLocationIDColumn))
			{
				businessEntity.LocationID = reader.GetInt32(indexOfLocationIDColumn);
			}
						
			int indexOfDivisionIDColumn = reader.GetOrdinal("DivisionID");
			if(!reader.IsDBNull(indexOfDivisionIDColumn))
			{
				businessEntity.DivisionID = reader.GetInt16(indexOfDivisionIDColumn);
			}
						
			int indexOfActiveColumn = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(indexOfActiveColumn))
			{
				businessEntity.Active = reader.GetBoolean(indexOfActiveColumn);
			}
			
			
			int indexOfBelongsToColumn = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(indexOfBelongsToColumn))
			{
				businessEntity.BelongsTo = reader.GetString(indexOfBelongsToColumn);
			}
			
			int indexOfRecordIDColumn = reader.GetOrdinal("RecordID");
			if(!reader.IsDBNull(indexOfRecordIDColumn))
			{
				businessEntity.RecordID = reader.GetInt64(indexOfRecordIDColumn);
			}
						
			int indexOfFlagsColumn = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(indexOfFlagsColumn))
			{
				businessEntity.Flags = reader.GetInt32(indexOfFlagsColumn);
			}
						
			int indexOfCreatedByColumn = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(indexOfCreatedByColumn))
			{
				businessEntity.CreatedBy = reader.GetString(indexOfCreatedByColumn);
			}
						
			int indexOfCreatedOnColumn = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(indexOfCreatedOnColumn))
			{
				businessEntity.CreatedOn = reader.GetDateTime(indexOfCreatedOnColumn);
			}
						
			int indexOfLastUpdatedByColumn = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(indexOfLastUpdatedByColumn))
			{
				businessEntity.LastUpdatedBy = reader.GetString(indexOfLastUpdatedByColumn);
			}
						
			int indexOfLastUpdatedOnColumn = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(indexOfLastUpdatedOnColumn))
			{
				businessEntity.LastUpdatedOn = reader.GetDateTime(indexOfLastUpdatedOnColumn);
			}
						
			// ActionRequired is a string taken as given from the database; it stays null when the
			// column is NULL.
			int indexOfActionRequiredColumn = reader.GetOrdinal("ActionRequired");
			if(!reader.IsDBNull(indexOfActionRequiredColumn))
			{
				businessEntity.ActionRequired = reader.GetString(indexOfActionRequiredColumn);
			}
					
			#endregion  // construct the data from database to populate the object

            // One entity is built per row that the bulk procedure returns.
            return businessEntity;
		}
		#endregion // IDomainObjectFactory Members
	}
	#endregion // ProcessManyReportBatchEventXMLFactory class
}

	#region ProcessManyReportBatchEventXMLSelectionFactory class
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for the ProcessManyReportBatchEventXMLSelectionFactory class
	/// This generated class was created on 24/01/2012 09:42:48
    /// </summary>
    internal sealed class ProcessManyReportBatchEventXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
		#region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessManyReportBatchEventXMLSelectionFactory"/> class.
        /// </summary>            
		/// <history>
		/// [Created Generated]  19/09/2006
		/// </history>
        public ProcessManyReportBatchEventXMLSelectionFactory()
        {
        }

		#endregion // Construction

		#region ISelectionFactory<string> Members
		/// <summary>
		/// Construct the command which calls the stored procedure
		/// </summary>
		/// <returns><see cref="DbCommand"/> calling the stored procedure.</returns>
		/// <history>
		/// [Created generated] 19/09/2006
		/// </history>
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
			// We are asking the database factory to get us a database command on the
			// specified stored procedure. The parameters will be populated below.
			
			DbCommand command = db.GetStoredProcCommand("ProcessManyReportBatchEventXML");

            // The whole batch goes as a single String parameter named "XML"; its layout is settled
            // between the caller and the stored procedure.
            db.AddInParameter(command, "XML", DbType.String, itemXML);
					
            
			return command;
        }
		#endregion // ISelectionFactory<string> Members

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
			// "XML" maps to itself because there is no matching entity property.
			if(dbParameter == "XML")
				return "XML";
			// Unlike the other mappers, the unknown name here is the exception message itself,
			// with no formatted resource text.
			throw new ArgumentException(dbParameter);
		}

		#endregion // IDbToBusinessEntityNameMapper  Members
    }
}
	#endregion // ProcessManyReportBatchEventXMLSelectionFactory class
