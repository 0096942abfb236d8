/*
 * Builds the GetSchemeSearch stored-procedure command from a GetSchemeSearchIdentity, adding one
 * typed input parameter per criterion, and maps the procedure's parameter names to entity names.
 * All 26 identity properties are bound, including the paging and sorting values, so a criterion
 * left null is still sent rather than left out. The parameter names and DbTypes here must match
 * the procedure's signature, and the mapper's case labels must match these same names exactly.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSchemeSearchSelectionFactory : ISelectionFactory<GetSchemeSearchIdentity>, IDbToBusinessEntityNameMapper
    {		
        #region ISelectionFactory<GetSchemeSearchIdentity> Members
		
        /// <summary>
        /// domainObject is read for every parameter without a null check, so a null argument throws
        /// before any command is returned.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSchemeSearchIdentity domainObject)
        {        
            DbCommand dbCommand = db.GetStoredProcCommand("GetSchemeSearch");            
            // The location filter comes from the LocationID property.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "schemeID", DbType.Int32, domainObject.SchemeID);
            db.AddInParameter(dbCommand, "schemeName", DbType.String, domainObject.SchemeName);
            db.AddInParameter(dbCommand, "reportedName", DbType.String, domainObject.ReportedName);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "digestCode", DbType.String, domainObject.DigestCode);
            db.AddInParameter(dbCommand, "parentID", DbType.Int32, domainObject.ParentID);
            db.AddInParameter(dbCommand, "variation", DbType.Int32, domainObject.Variation);
            db.AddInParameter(dbCommand, "standardRevNo", DbType.String, domainObject.StandardRevNo);
            db.AddInParameter(dbCommand, "versionNo", DbType.String, domainObject.VersionNo);
            db.AddInParameter(dbCommand, "versionStatus", DbType.String, domainObject.VersionStatus);
            // divisionID is the only Int16 parameter, matching the short? property; active is the
            // only Boolean parameter.
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(dbCommand, "asMethod", DbType.String, domainObject.ASMethod);
            db.AddInParameter(dbCommand, "commonName", DbType.String, domainObject.CommonName);
            db.AddInParameter(dbCommand, "cltReportHeader", DbType.String, domainObject.CLTReportHeader);
            db.AddInParameter(dbCommand, "digestName", DbType.String, domainObject.DigestName);
            db.AddInParameter(dbCommand, "multipleLocationIDs", DbType.String, domainObject.MultipleLocationIDs);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
			db.AddInParameter(dbCommand, "labSectionID", DbType.Int32, domainObject.LabSectionID);
			// currentPage and pageSize are passed through unchanged; no paging arithmetic happens
			// here.
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			db.AddInParameter(dbCommand, "ExternalSystemID", DbType.String, domainObject.ExternalSystemID);
			db.AddInParameter(dbCommand, "MultipleStatus", DbType.String, domainObject.MultipleStatus);
			db.AddInParameter(dbCommand, "MultipleDigestCodes", DbType.String, domainObject.MultipleDigestCodes);

			return dbCommand;
		}
		
        /// <summary>
        /// Lookup is an exact, case-sensitive string switch: "flags" maps to "Flags", but "Flags"
        /// falls to the default case and throws ArgumentException with the
        /// GenericResources.InvalidParameterName text and dbParameter as the parameter name. Each
        /// parameter added in ConstructSelectCommand has a case here, so any new parameter needs a
        /// matching case.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			switch( dbParameter )
			{
				case "active":
					return "active";				
				case "digestCode":
					return "DigestCode";				
				case "locationID":
					return "LocationID";				
				case "schemeID":
					return "SchemeID";				
				case "schemeName":
					return "SchemeName";				
				case "reportedName":
					return "ReportedName";				
				case "parentID":
					return "ParentID";				
				case "variation":
					return "Variation";				
				case "standardRevNo":
					return "StandardRevNo";				
				case "versionNo":
					return "VersionNo";				
				case "versionStatus":
					return "VersionStatus";				
				case "divisionID":
					return "DivisionID";				
				case "asMethod":
					return "ASMethod";				
				case "commonName":
					return "CommonName";				
				case "cltReportHeader":
					return "CLTReportHeader";				
				case "digestName":
					return "DigestName";				
				case "multipleLocationIDs":
					return "MultipleLocationIDs";				
				case "ExternalSystemID":
					return "ExternalSystemID";				
				case "MultipleStatus":
					return "MultipleStatus";				
				case "MultipleDigestCodes":
					return "MultipleDigestCodes";				
				case "flags":
					return "Flags";				
				case "flagsOperator":
					return "FlagsOperator";				
				case "labSectionID":
					return "LabSectionID";				
				case "currentPage":
					return "currentPage";				
				case "pageSize":
					return "pageSize";				
				case "sortBy":
					return "sortBy";				
				default:
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }
		

        #endregion
    }
}
