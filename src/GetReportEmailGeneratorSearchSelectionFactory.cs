/*
 * Builds the command for the GetReportEmailGeneratorSearch stored procedure from a
 * GetReportEmailGeneratorSearchIdentity and maps its parameter names back to property names.
 * ConstructSelectCommand copies the three filter values and the three paging and sorting values
 * into six input parameters. MapDbParameterToBusinessEntityProperty recognises exactly those six
 * names, so both methods must list the same parameters with identical spelling.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
     /// <summary>
     /// Implements ISelectionFactory for method GetReportEmailGeneratorSearch.
     /// </summary>
     internal sealed class GetReportEmailGeneratorSearchSelectionFactory : ISelectionFactory<GetReportEmailGeneratorSearchIdentity>, IDbToBusinessEntityNameMapper
     {
          /// <summary>
          /// Constructs the select command.
          /// </summary>
          /// <param name="db">The database.</param>
          /// <param name="domainObject">The GetReportEmailGeneratorSearchIdentity entity. </param>
          /// <returns>DbCommand.</returns>
          public DbCommand ConstructSelectCommand(Database db, GetReportEmailGeneratorSearchIdentity domainObject)
          {
               DbCommand command = db.GetStoredProcCommand("GetReportEmailGeneratorSearch");
			   // Every filter is nullable and is added whatever its value, so the procedure always
			   // receives all six parameters. A filter left null in the identity reaches the
			   // procedure as a null value rather than being left out.
			   db.AddInParameter(command, "sorbySchedulerID", System.Data.DbType.Int32, domainObject.SorbySchedulerID);
			   db.AddInParameter(command, "active", System.Data.DbType.Boolean, domainObject.Active);
			   db.AddInParameter(command, "flags", System.Data.DbType.Int32, domainObject.Flags);
               db.AddInParameter(command, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
               db.AddInParameter(command, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
               db.AddInParameter(command, "sortBy", System.Data.DbType.String, domainObject.SortBy);
               return command;
          }

          /// <summary>
          /// Maps the db parameter to business entity property.
          /// </summary>
          /// <param name="dbParameter">The db parameter.</param>
          /// <returns>System.String.</returns>
          /// <exception cref="ArgumentException"></exception>
          public string MapDbParameterToBusinessEntityProperty(string dbParameter)
          {
               // The switch compares case-sensitively, so "pageSize" maps to "PageSize" while
               // "PageSize" falls to the default. An unknown name throws ArgumentException
               // carrying the resource message, with the name itself as the parameter name.
               switch (dbParameter)
               {
                    case "sorbySchedulerID":
                         return "SorbySchedulerID";
                    case "active":
                         return "Active";
                    case "flags":
					   return "Flags";
                    case "currentPage":
                         return "CurrentPage";
                    case "pageSize":
                         return "PageSize";
                    case "sortBy":
                         return "SortBy";			
                    default:
                         throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
               }
          }
     }
}
