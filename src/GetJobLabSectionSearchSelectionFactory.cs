/*
 * Builds the GetJobLabSectionSearch stored procedure command from a search identity, and
 * translates the procedure's parameter names back to property names when a validation error
 * reports one. ConstructSelectCommand copies five of the identity's values into input parameters.
 * The mapper accepts six names and throws for any other.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    
    /// <summary>
    /// Selection factory for selecting JobLabSection objects.
    /// </summary>
    internal sealed class GetJobLabSectionSearchSelectionFactory : ISelectionFactory<GetJobLabSectionSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        
        public DbCommand ConstructSelectCommand(Database db, GetJobLabSectionSearchIdentity domainObject)
        {
            DbCommand storedProcCommand_ = db.GetStoredProcCommand("GetJobLabSectionSearch");
            // Each value is passed straight from the identity, including null for an unset
            // nullable or a null sortBy, and no default page or page size is filled in here.
            db.AddInParameter(storedProcCommand_, "JobID", DbType.Int32, domainObject.JobID);
            db.AddInParameter(storedProcCommand_, "LabSectionID", DbType.Int32, domainObject.LabSectionID);
            db.AddInParameter(storedProcCommand_, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(storedProcCommand_, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(storedProcCommand_, "sortBy", DbType.String, domainObject.SortBy);
            return storedProcCommand_;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each name maps to itself except targetDate, which maps to TargetDate, and matching
            // is exact and case-sensitive, so JobID and jobID count as different names.
            if ((dbParameter == "JobID"))
            {
                return "JobID";
            }
            else
            {
                if ((dbParameter == "LabSectionID"))
                {
                    return "LabSectionID";
                }
                else
                {
                    if ((dbParameter == "currentPage"))
                    {
                        return "currentPage";
                    }
                    else
                    {
                        if ((dbParameter == "pageSize"))
                        {
                            return "pageSize";
                        }
                        else
                        {
                            if ((dbParameter == "sortBy"))
                            {
                                return "sortBy";
                            }
                            else
                            {
                                if ((dbParameter == "targetDate"))
                                {
                                    return "TargetDate";
                                }
                                else
                                {
                                    // The exception message comes from the InvalidParameterName
                                    // resource, and the unmatched name is passed as the
                                    // exception's parameter name.
                                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
