/*
 * Builds the stored-procedure command for a filtered, paged and sorted search of instrument
 * workflow managers by copying ten values from the search identity into named input parameters.
 * The command is only built here and returned unexecuted. The same instance can also translate the
 * procedure's parameter names for error reporting. Its mapper returns each name unchanged, whereas
 * the insert and update factories map to PascalCase property names.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Implementing IDbToBusinessEntityNameMapper lets the repository hand this same instance to
    /// its SQL error handler, so validation errors raised by the search procedure are resolved
    /// through the switch below.
    /// </summary>
    internal sealed class GetInstrumentWorkflowManagerSearchSelectionFactory : ISelectionFactory<GetInstrumentWorkflowManagerSearchIdentity>, IDbToBusinessEntityNameMapper
    {
       #region ISelectionFactory<GetInstrumentWorkflowManagerSearchIdentity> Implementation
       /// <summary>
        /// Constructs the select command.
       /// </summary>
       /// <param name="db">The db.</param>
       /// <param name="domainObject">The getInstrumentWorkflowManagerSearchIdentity.</param>
       /// <returns>
       /// The DbCommand
       /// </returns>
        public DbCommand ConstructSelectCommand(Database db, GetInstrumentWorkflowManagerSearchIdentity domainObject)
        {
            // Every parameter is added on each call. There is no HasValue or null branch here,
            // unlike the insert and update factories, so each identity value is passed straight to
            // AddInParameter.
            DbCommand cmd = db.GetStoredProcCommand("GetInstrumentWorkflowManagerSearch");
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(cmd, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "instrumentTypeID", DbType.Int32, domainObject.InstrumentTypeID);
            db.AddInParameter(cmd, "instrumentWorkflowManagerName", DbType.String, domainObject.InstrumentWorkflowManagerName);
            db.AddInParameter(cmd, "instrumentWorkflowManagerDescription", DbType.String, domainObject.InstrumentWorkflowManagerDescription);
            db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
            // currentPage, pageSize and sortBy are not checked here; a zero or negative page size,
            // or any sort text, reaches the procedure as given.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            
            return cmd;
        }
        #endregion
    
        #region IDbToBusinessEntityNameMapper Implementation
        /// <summary>
        /// Maps the DB parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>
        /// The business entity's property name
        /// </returns>
        /// <exception cref="System.ArgumentException">Thrown when you do not have a corresponding business entity property for the given database parameter</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
           // Each case returns its input unchanged, so "locationID" maps to "locationID". The ten
           // cases match the ten parameters added above.
           switch (dbParameter)
           {
              case "flags":
                  return "flags";
              case "flagsOperator":
                  return "flagsOperator";
              case "locationID":
                  return "locationID";
              case "instrumentTypeID":
                  return "instrumentTypeID";
              case "instrumentWorkflowManagerName":
                  return "instrumentWorkflowManagerName";
              case "instrumentWorkflowManagerDescription":
                  return "instrumentWorkflowManagerDescription";
              case "active":
                  return "active";
              case "currentPage":
                  return "currentPage";
              case "pageSize":
                  return "pageSize";
              case "sortBy":
                  return "sortBy";
           
              // Any other name throws ArgumentException with the name as ParamName. When this is
              // reached from the repository's error handler, that exception is raised in place of
              // a RepositoryValidationException.
              default:
                 throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
           }
        }
        #endregion
    }
}
