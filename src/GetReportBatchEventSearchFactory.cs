/*
 * Carries a filtered, paged search of report batch events from arguments to entities. The
 * repository packs the fifteen filter, paging and sort arguments into a
 * GetReportBatchEventSearchIdentity. GetReportBatchEventSearchSelectionFactory turns that identity
 * into a call to the GetReportBatchEventSearch stored procedure with one input parameter per
 * property. GetReportBatchEventSearchFactory then builds one ReportBatchEvent from each row the
 * procedure returns. If the procedure raises a validation error, the repository passes the failing
 * parameter name to MapDbParameterToBusinessEntityProperty, which turns it back into a property
 * name.
 */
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
	#region GetReportBatchEventSearchFactory class
	/// <summary>
	/// Summary description for the GetReportBatchEventSearchFactory class
	/// This generated class was created on 23/01/2012 14:19:58
	/// </summary>
	internal class GetReportBatchEventSearchFactory : IDomainObjectFactory<ReportBatchEvent>
	{
		#region IDomainObjectFactory Members
		
		/// <summary>
		/// Construct a fully initialized <see cref="ReportBatchEvent"/> object
		/// </summary>
		/// <param name="reader"><see cref="System.Data.IDataReader"/> from which to construct the domain object</param>
		/// <returns><see cref="ReportBatchEvent"/></returns>
		/// <history>
		/// [Created generated] 19/09/2006
		/// </history>				
		public ReportBatchEvent Construct(IDataReader reader)
		{
            // The entity starts empty, and each block below sets a property only when its column
            // holds a value. Any property whose column is DBNull keeps the default given by the
            // ReportBatchEvent constructor.
            ReportBatchEvent reportBatchEvent = new ReportBatchEvent();
			
			#region construct the data from database to populate the object

			// RCount is read only by this factory, so the search procedure's result set must
			// include it alongside the usual event columns. GetOrdinal throws if a column named
			// here is missing from the reader, so dropping any of these columns from the procedure
			// breaks every search.
			int indexOfRCountColumn = reader.GetOrdinal("RCount");
			// IsDBNull is checked before each typed getter because calling GetInt32 on a DBNull
			// value throws instead of returning a default.
			if(!reader.IsDBNull(indexOfRCountColumn))
			{
				reportBatchEvent.RCount = reader.GetInt32(indexOfRCountColumn);
			}
						
			int indexOfReportBatchEventIDColumn = reader.GetOrdinal("ReportBatchEventID");
			if(!reader.IsDBNull(indexOfReportBatchEventIDColumn))
			{
				reportBatchEvent.ReportBatchEventID = reader.GetInt32(indexOfReportBatchEventIDColumn);
			}
						
			int indexOfTitleColumn = reader.GetOrdinal("Title");
			if(!reader.IsDBNull(indexOfTitleColumn))
			{
				reportBatchEvent.Title = reader.GetString(indexOfTitleColumn);
			}
						
			int indexOfDescriptionColumn = reader.GetOrdinal("Description");
			if(!reader.IsDBNull(indexOfDescriptionColumn))
			{
				reportBatchEvent.Description = reader.GetString(indexOfDescriptionColumn);
			}
						
			int indexOfReportTypeColumn = reader.GetOrdinal("ReportType");
			if(!reader.IsDBNull(indexOfReportTypeColumn))
			{
				reportBatchEvent.ReportType = reader.GetString(indexOfReportTypeColumn);
			}
						
			int indexOfReportingTemplateIDColumn = reader.GetOrdinal("ReportingTemplateID");
			if(!reader.IsDBNull(indexOfReportingTemplateIDColumn))
			{
				reportBatchEvent.ReportingTemplateID = reader.GetInt32(indexOfReportingTemplateIDColumn);
			}
						
			int indexOfEmailTemplateIDColumn = reader.GetOrdinal("EmailTemplateID");
			if(!reader.IsDBNull(indexOfEmailTemplateIDColumn))
			{
				reportBatchEvent.EmailTemplateID = reader.GetInt32(indexOfEmailTemplateIDColumn);
			}
						
			int indexOfShowDetailColumn = reader.GetOrdinal("ShowDetail");
			if(!reader.IsDBNull(indexOfShowDetailColumn))
			{
				reportBatchEvent.ShowDetail = reader.GetBoolean(indexOfShowDetailColumn);
			}
						
			int indexOfLocationIDColumn = reader.GetOrdinal("LocationID");
			if(!reader.IsDBNull(indexOfLocationIDColumn))
			{
				reportBatchEvent.LocationID = reader.GetInt32(indexOfLocationIDColumn);
			}
						
			// GetInt16 needs the column to come back as a 16-bit value, such as SQL Server
			// smallint. A wider column type makes the typed getter throw an InvalidCastException.
			int indexOfDivisionIDColumn = reader.GetOrdinal("DivisionID");
			if(!reader.IsDBNull(indexOfDivisionIDColumn))
			{
				reportBatchEvent.DivisionID = reader.GetInt16(indexOfDivisionIDColumn);
			}
						
			int indexOfActiveColumn = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(indexOfActiveColumn))
			{
                reportBatchEvent.Active = reader.GetBoolean(indexOfActiveColumn);
			}
			
			int indexOfBelongsToColumn = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(indexOfBelongsToColumn))
			{
				reportBatchEvent.BelongsTo = reader.GetString(indexOfBelongsToColumn);
			}
			
			// GetInt64 likewise needs a 64-bit column, such as bigint, to match the long RecordID
			// property.
			int indexOfRecordIDColumn = reader.GetOrdinal("RecordID");
			if(!reader.IsDBNull(indexOfRecordIDColumn))
			{
				reportBatchEvent.RecordID = reader.GetInt64(indexOfRecordIDColumn);
			}
						
			int indexOfFlagsColumn = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(indexOfFlagsColumn))
			{
				reportBatchEvent.Flags = reader.GetInt32(indexOfFlagsColumn);
			}
						
			int indexOfCreatedByColumn = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(indexOfCreatedByColumn))
			{
				reportBatchEvent.CreatedBy = reader.GetString(indexOfCreatedByColumn);
			}
						
			int indexOfCreatedOnColumn = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(indexOfCreatedOnColumn))
			{
				reportBatchEvent.CreatedOn = reader.GetDateTime(indexOfCreatedOnColumn);
			}
						
			int indexOfLastUpdatedByColumn = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(indexOfLastUpdatedByColumn))
			{
				reportBatchEvent.LastUpdatedBy = reader.GetString(indexOfLastUpdatedByColumn);
			}
						
			int indexOfLastUpdatedOnColumn = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(indexOfLastUpdatedOnColumn))
			{
				reportBatchEvent.LastUpdatedOn = reader.GetDateTime(indexOfLastUpdatedOnColumn);
			}
						      			
			#endregion  // construct the data from database to populate the object

            return reportBatchEvent;
		}
		#endregion // IDomainObjectFactory Members
	}
	#endregion // GetReportBatchEventSearchFactory class

}
	#region GetReportBatchEventSearchIdentity class
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds the search criteria as nullable values. A null property means that value was not
    /// supplied, and it is sent on to the stored procedure as it stands, so the procedure decides
    /// what an absent filter means.
    /// </summary>
    internal class GetReportBatchEventSearchIdentity
    {
        /// <summary>
        /// Arguments are positional, and several neighbours share a type (title, reportType;
        /// reportingTemplateID, emailTemplateID, locationID). Swapping two of them in a call still
        /// compiles but sends each value to the wrong filter.
        /// </summary>
        public GetReportBatchEventSearchIdentity(
            int? reportBatchEventID,
            string title,
            string reportType,
            int? reportingTemplateID,
            int? emailTemplateID,
            bool? showDetail,
            int? locationID,
            short? divisionID,
            bool? active,
            string belongsTo,
            long? recordID,
            int? flags,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            ReportBatchEventID = reportBatchEventID;
            Title = title;
            ReportType = reportType;
            ReportingTemplateID = reportingTemplateID;
            EmailTemplateID = emailTemplateID;
            ShowDetail = showDetail;
            LocationID = locationID;
            DivisionID = divisionID;
            Active = active;
			// Assignment order here differs from the parameter order, which does no harm because
			// every value is stored by property name.
			Flags = flags;
			BelongsTo = belongsTo;
			RecordID = recordID;
			CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        public int? ReportBatchEventID
        {
            get;
            set;
        }
        public string Title
        {
            get;
            set;
        }
        public string ReportType
        {
            get;
            set;
        }
        public int? ReportingTemplateID
        {
            get;
            set;
        }
        public int? EmailTemplateID
        {
            get;
            set;
        }
        public bool? ShowDetail
        {
            get;
            set;
        }
        public int? LocationID
        {
            get;
            set;
		}
		public short? DivisionID
        {
            get;
            set;
        }
        public bool? Active
        {
            get;
            set;
		}
		public int? Flags
		{
			get;
			set;
		}
		public string BelongsTo
		{
			get;
			set;
		}
		public long? RecordID
		{
			get;
			set;
		}
		/// <summary>
		/// CurrentPage, PageSize and SortBy are not entity properties. They are passed to the
		/// procedure without any checking here.
		/// </summary>
		public int? CurrentPage
        {
            get;
            set;
        }
        public int? PageSize
        {
            get;
            set;
        }
        public string SortBy
        {
            get;
            set;
        }
    }
}
	#endregion // GetReportBatchEventSearchIdentity class

	#region GetReportBatchEventSearchSelectionFactory class
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// The ReportBatchEventSearchSelectionFactory contains the functionality for constructing a database comand
	/// to search for ReportBatchEvent.
	/// This generated class was created on 23/01/2012 14:19:58
	/// </summary>
	internal sealed class GetReportBatchEventSearchSelectionFactory : ISelectionFactory<GetReportBatchEventSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="GetReportBatchEventSearchSelectionFactory"/> class.
        /// </summary>            
		/// <history>
		/// [Created generated] 19/09/2006
		/// </history>
        public GetReportBatchEventSearchSelectionFactory()
        {
        }

		#endregion // Construction

		#region ISelectionFactory<GetReportBatchEventSearchIdentity> Members

		/// <summary>
		/// Construct the command which calls the stored procedure
		/// </summary>
		/// <param name="domainObject">Identity Object to use with search criteria.</param> 		
		/// <returns><see cref="DbCommand"/> calling the stored procedure.</returns>
		/// <history>
		/// [Created generated] 19/09/2006
		/// </history>
		public DbCommand ConstructSelectCommand(Database db, GetReportBatchEventSearchIdentity domainObject)
        {
			// We are asking the database factory to get us a database command on the
			// specified stored procedure. The parameters will be populated below.
			
			DbCommand command = db.GetStoredProcCommand("GetReportBatchEventSearch");
			                    
			// Parameter names begin in lower case, and each must match both the stored procedure's
			// parameter and a case label in MapDbParameterToBusinessEntityProperty. Unlike the
			// insert factory, nullable values are passed directly, with no separate branch for
			// null.
			db.AddInParameter(command, "reportBatchEventID", DbType.Int32, domainObject.ReportBatchEventID);
			db.AddInParameter(command, "title", DbType.String, domainObject.Title);
			db.AddInParameter(command, "reportType", DbType.String, domainObject.ReportType);
			db.AddInParameter(command, "reportingTemplateID", DbType.Int32, domainObject.ReportingTemplateID);
			db.AddInParameter(command, "emailTemplateID", DbType.Int32, domainObject.EmailTemplateID);
			db.AddInParameter(command, "showDetail", DbType.Boolean, domainObject.ShowDetail);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			// DivisionID is a short, so it is declared as DbType.Int16 to match the Int16 read
			// back in Construct.
			db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(command, "belongsTo", DbType.String, domainObject.BelongsTo);
			// RecordID is a long and is declared as DbType.Int64.
			db.AddInParameter(command, "recordID", DbType.Int64, domainObject.RecordID);
			db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			// The sort text travels only as a parameter value. How it orders the rows is decided
			// inside the stored procedure.
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
						
			// The command is returned without being run. The repository's Find executes it and
			// feeds each row to GetReportBatchEventSearchFactory.Construct.
			return command;
        }

		#endregion // ISelectionFactory<GetReportBatchEventSearchIdentity> Members

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Return the name of the business entity property which maps to the database
		/// parameter with the specified name.
		/// </summary>
		/// <param name="dbParameter">The database parameter to map.</param>
		/// <returns>The associated business entity property.</returns>
		/// <history>
		/// [Created generated] 19/09/2006
		/// </history>
		/// <exception cref="ArgumentException">This exception will be raised if the name
		/// of the business entity property with the specified name cannot be found</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{			
			// HandleSqlException splits the error message at the first colon and passes the part
			// before it here. For example, a message "title:too long" gives parts[0] = "title",
			// which maps to "Title". The match is case-sensitive, so "Title" would fall through to
			// the default case.
			switch(dbParameter)
			{
				case "reportBatchEventID":
					return "ReportBatchEventID";
                                    											
				case "title":
					return "Title";
                                    											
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
					
				// The last three cases map to identity properties that ReportBatchEvent does not
				// have.
				case "currentPage":
					return "CurrentPage";
                                    											
				case "pageSize":
					return "PageSize";
                                    											
				case "sortBy":
					return "SortBy";
					                                    				
				default:
					// An unknown name throws ArgumentException with dbParameter as the parameter
					// name. Inside HandleSqlException, this exception is thrown in place of the
					// RepositoryValidationException being built.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion // IDbToBusinessEntityNameMapper  Members
    }
}
	#endregion // GetReportBatchEventSearchSelectionFactory class
