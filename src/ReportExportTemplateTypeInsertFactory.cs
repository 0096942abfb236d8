/*
 * Builds the InsertReportExportTemplateType stored procedure command from a
 * ReportExportTemplateType. After the command runs, SetNewID copies the ID the procedure returns
 * in an output parameter back onto the same object. ConstructInsertCommand must come first, since
 * SetNewID reads the output parameter from that command. The mapper turns parameter names into the
 * entity's property names for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    //This factory is used to construct the information neccessary
    //to insert a ReportExportTemplateType.

    internal class ReportExportTemplateTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ReportExportTemplateType>
    {
        public ReportExportTemplateTypeInsertFactory()
		{
		}
        #region IInsertFactory<ReportExportTemplateType> Members
        /// <summary>
        /// The ID is not sent as input: eight fields go in as input parameters, and
        /// reportExportTemplateTypeID is added as an output parameter to receive the new key.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ReportExportTemplateType domainObj)
			{
				DbCommand dbCommand = db.GetStoredProcCommand("InsertReportExportTemplateType");
				 // Null properties are added with the overload that takes no value, so each
				 // parameter name is always present whether or not the entity has a value.
				 if (domainObj.ReportExportTemplateTypeName == null)
					 {
						 db.AddInParameter(dbCommand, "reportExportTemplateTypeName", DbType.String);
					 }
					 else
					 {
						 db.AddInParameter(dbCommand, "reportExportTemplateTypeName", DbType.String, domainObj.ReportExportTemplateTypeName);
					 }  
				 if (domainObj.ReportExportTemplateTypeDescription == null)
					 {
						 db.AddInParameter(dbCommand, "reportExportTemplateTypeDescription", DbType.String);
					 }
					 else
					 {
						 db.AddInParameter(dbCommand, "reportExportTemplateTypeDescription", DbType.String, domainObj.ReportExportTemplateTypeDescription);
					 }  
					// locationID is added without a null check, so its property value goes in as
					// it stands.
					db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObj.LocationID);

				 if (domainObj.LastUpdatedOn == null)
					 {
						 db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
					 }
					 else
					 {
						 db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, domainObj.LastUpdatedOn);
					 }  
				 if (domainObj.LastUpdatedBy == null)
					 {
						 db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
					 }
					 else
					 {
						 db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, domainObj.LastUpdatedBy);
					 }  
				 if (domainObj.CreatedOn == null)
					 {
						 db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
					 }
					 else
					 {
						 db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, domainObj.CreatedOn);
					 }  
				 if (domainObj.CreatedBy == null)
					 {
						 db.AddInParameter(dbCommand, "createdBy", DbType.String);
					 }
					 else
					 {
						 db.AddInParameter(dbCommand, "createdBy", DbType.String, domainObj.CreatedBy);
					 }  
				 if (domainObj.Flags == null)
					 {
						 db.AddInParameter(dbCommand, "flags", DbType.Int32);
					 }
					 else
					 {
						 db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObj.Flags);
					 }  
				db.AddOutParameter(dbCommand, "reportExportTemplateTypeID", DbType.Int32, domainObj.ReportExportTemplateTypeID);

				return dbCommand;
			}

        /// <summary>
        /// Reads the output parameter after execution and stores it as the new ID. The (int) cast
        /// requires the procedure to have set a non-null integer, since a database null or another
        /// type makes the cast throw InvalidCastException.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ReportExportTemplateType domainObj)
		{
			int newId = (int)db.GetParameterValue(command, "reportExportTemplateTypeID");
			domainObj.ReportExportTemplateTypeID = newId;
		}
        #endregion
	
        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Maps parameter names to the entity's property names.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			{
				// Maps camel-case parameter names to Pascal-case properties, for example
				// locationID to LocationID; unknown names throw ArgumentException.
				switch (dbParameter)
				{
					case "reportExportTemplateTypeID":
						return "ReportExportTemplateTypeID";
					case "reportExportTemplateTypeName":
						return "ReportExportTemplateTypeName";
					case "reportExportTemplateTypeDescription":
						return "ReportExportTemplateTypeDescription";
					case "locationID":
						return "LocationID";
					case "lastUpdatedOn":
						return "LastUpdatedOn";
					case "lastUpdatedBy":
						return "LastUpdatedBy";
					case "createdOn":
						return "CreatedOn";
					case "createdBy":
						return "CreatedBy";
					case "flags":
						return "Flags";
					default:
						throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
				}
			}
		}
        #endregion
	}
}
