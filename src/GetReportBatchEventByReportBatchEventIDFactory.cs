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
	#region GetReportBatchEventByReportBatchEventIDFactory class
    /// <summary>
	/// Class which provides a simple means of constructing and populating a <see cref="ReportBatchEvent"/> domain object.
    /// This generated class was created on 25/01/2012 10:04:52
    /// </summary>
	/// <remarks>
	/// We are making use of the IDomainObjectFactory interface.
	/// </remarks>
	internal sealed class GetReportBatchEventByReportBatchEventIDFactory : IDomainObjectFactory<ReportBatchEvent>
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
			// Every property is set only when its column is non-null, so a NULL column leaves the
			// default that the ReportBatchEvent constructor gives it.
			ReportBatchEvent businessEntity = new ReportBatchEvent();
			
			#region construct the data from database to populate the object

			// GetOrdinal throws if the column is missing, so the stored procedure's result set
			// must contain every column read below, even the ones that are always NULL.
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
				// DivisionID is read with GetInt16, so the column must be a smallint; an int
				// column would make this cast throw at runtime.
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
				// RecordID is read with GetInt64 and must be a bigint column.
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
						
			#endregion  // construct the data from database to populate the object

            // A row whose columns are all NULL still gives back a non-null entity with only
            // default values.
            return businessEntity;
		}
		#endregion // IDomainObjectFactory Members
	}
	#endregion // GetReportBatchEventByReportBatchEventIDFactory class
}

	#region GetReportBatchEventByReportBatchEventIDSelectionFactory class
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for the GetReportBatchEventByReportBatchEventIDSelectionFactory class
	/// This generated class was created on 25/01/2012 10:04:52
    /// </summary>
    internal sealed class GetReportBatchEventByReportBatchEventIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
		#region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="GetReportBatchEventByReportBatchEventIDSelectionFactory"/> class.
        /// </summary>            
		/// <history>
		/// [Created Generated]  19/09/2006
		/// </history>
        public GetReportBatchEventByReportBatchEventIDSelectionFactory()
        {
        }

		#endregion // Construction

		#region ISelectionFactory<int> Members
		/// <summary>
		/// Construct the command which calls the stored procedure
		/// </summary>
		/// <returns><see cref="DbCommand"/> calling the stored procedure.</returns>
		/// <history>
		/// [Created generated] 19/09/2006
		/// </history>
		public DbCommand ConstructSelectCommand(Database db, int ReportBatchEventID)
        {
			// We are asking the database factory to get us a database command on the
			// specified stored procedure. The parameters will be populated below.
			
			DbCommand command = db.GetStoredProcCommand("GetReportBatchEventByReportBatchEventID");
			
			// No validations due to the columns are not nullable

            db.AddInParameter(command, "ReportBatchEventID", DbType.Int32, ReportBatchEventID);
					
            
			// The parameter is always added with a value because the int argument cannot be null.
			return command;
        }
		#endregion // ISelectionFactory<int> Members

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
			// Only the single parameter of this command is mapped; the check is case-sensitive, so
			// "reportBatchEventID" in lower camel case falls through and throws.
			if(dbParameter == "ReportBatchEventID")
				return "ReportBatchEventID";
				
			// The unknown name is passed as the ArgumentException's paramName, not into the
			// formatted message.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion // IDbToBusinessEntityNameMapper  Members
    }
}
	#endregion // GetReportBatchEventByReportBatchEventIDSelectionFactory class
