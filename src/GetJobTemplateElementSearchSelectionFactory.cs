/*
 * Builds the command for the GetJobTemplateElementSearch stored procedure from a
 * GetJobTemplateElementSearchIdentity. It adds one input parameter for each of the identity's
 * eleven properties. The name mapper translates each of those parameter names back to the identity
 * property it was taken from.
 */
using System;

using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobTemplateElementSearchSelectionFactory : ISelectionFactory<GetJobTemplateElementSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Turns a camelCase parameter name into the PascalCase property of the same word, for
        /// example sortBy to SortBy. Any other name throws ArgumentException, including a different
        /// casing such as SortBy itself.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			switch (dbParameter)
			{
				case "jobTemplateElementID":
					return "JobTemplateElementID";
				case "locationID":
					return "LocationID";
				case "jobTemplateID":
					return "JobTemplateID";
				case "unitID":
					return "UnitID";
				case "digestCode":
					return "DigestCode";
				case "analysisCode":
					return "AnalysisCode";
				case "elementSymbol":
					return "ElementSymbol";
				case "elementName":
					return "ElementName";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }

        /// <summary>
        /// Null properties are passed straight through as parameter values rather than left off, so
        /// the procedure receives all eleven parameters. A null domainObject throws on the first
        /// property read.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetJobTemplateElementSearchIdentity domainObject)
        {
            DbCommand cmd;
            cmd = db.GetStoredProcCommand("GetJobTemplateElementSearch");

			db.AddInParameter(cmd, "jobTemplateElementID", DbType.Int32,  domainObject.JobTemplateElementID);
			db.AddInParameter(cmd, "locationID", DbType.Int32,  domainObject.LocationID);
			db.AddInParameter(cmd, "jobTemplateID", DbType.Int32,  domainObject.JobTemplateID);
			db.AddInParameter(cmd, "unitID", DbType.Int32,  domainObject.UnitID);
			db.AddInParameter(cmd, "digestCode", DbType.String,  domainObject.DigestCode);
			db.AddInParameter(cmd, "analysisCode", DbType.String,  domainObject.AnalysisCode);
			db.AddInParameter(cmd, "elementSymbol", DbType.String,  domainObject.ElementSymbol);
			db.AddInParameter(cmd, "elementName", DbType.String,  domainObject.ElementName);
			db.AddInParameter(cmd, "currentPage", DbType.Int32,  domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32,  domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", DbType.String,  domainObject.SortBy);
            return cmd;
        }
    }
}
