/*
 * Turns a GetSampleSpecSearchIdentity into the search procedure command. It adds six filter
 * parameters and three paging parameters, passing each property value unchanged. It also maps each
 * of those nine camel-case parameter names back to the matching identity property. The mapper's
 * cases are the same nine names added to the command.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSampleSpecSearchSelectionFactory : ISelectionFactory<GetSampleSpecSearchIdentity>, IDbToBusinessEntityNameMapper
    {

        public DbCommand
        ConstructSelectCommand(Database db, GetSampleSpecSearchIdentity domainObject)
        {
            DbCommand command = null;
            // The nine parameters are added to the command in the order of the identity's
            // properties.
            command = db.GetStoredProcCommand("GetSampleSpecSearch");
            // Nullable values go to AddInParameter as they are. Unlike the update factory, no
            // HasValue branch picks a different overload for unset criteria.
            db.AddInParameter(command, "sampleSpecID", DbType.Int64, domainObject.SampleSpecID);
            db.AddInParameter(command, "sampleID", DbType.Int64, domainObject.SampleID);
            db.AddInParameter(command, "specID", DbType.Int32, domainObject.SpecID);
            // Both text filters are declared DbType.String.
            db.AddInParameter(command, "specVersionNo", DbType.String, domainObject.SpecVersionNo);
            db.AddInParameter(command, "specName", DbType.String, domainObject.SpecName);
            db.AddInParameter(command, "specRuleID", DbType.Int32, domainObject.SpecRuleID);

            //Pagination parameters.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            // PageSize and CurrentPage are sent as given. Any default or range check for them
            // happens in the procedure, not here.
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            // The sort text is sent as a parameter value, and this code does not check it against
            // any list of column names.
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }

        public String
        MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The case labels must stay identical to the parameter names above. A parameter
            // renamed in one place but not the other makes a validation error end in
            // ArgumentException.
            switch (dbParameter)
            {
                case "sampleSpecID":
                    return "SampleSpecID";
                case "sampleID":
                    return "SampleID";
                case "specID":
                    return "SpecID";
                case "specVersionNo":
                    return "SpecVersionNo";
                case "specName":
                    return "SpecName";
                case "specRuleID":
                    return "SpecRuleID";
                // The paging and sort names map to identity properties, not to SampleSpec
                // properties.
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // Any other name, including a differently cased one, throws with dbParameter
                    // as the argument name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

        }
    }
}
