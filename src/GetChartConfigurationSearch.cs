/*
 * Holds the database code for chart configurations. A factory turns a search identity into a call
 * to the GetChartConfigurationSearch procedure, a row factory builds ChartConfiguration objects
 * from a data reader, and another factory sends an XML string to the
 * ProcessManyChartConfigurationXML procedure. Both command factories also map procedure parameter
 * names back to entity property names for error reporting. These classes only build commands or
 * read the current row; executing the command and looping over the reader are left to their
 * callers.
 */
using System;
using System.Linq;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region [GetChartConfigurationSearch]
    //Selection(ConfigurationSearch) Factory
    //Construct Selection Command
    internal sealed class GetChartConfigurationSearchSelectionFactory : ISelectionFactory<GetChartConfigurationSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region [Private Functions]
        #endregion
        #region [ISelectionFactory<GetChartConfigurationSearchIdentity> Members]
        //Construct Selection Command
        public DbCommand ConstructSelectCommand(Database db, GetChartConfigurationSearchIdentity domainObject)
        {
            // Every search field is added directly with its value, without the null branches the
            // insert factory uses; a null field is passed to AddInParameter as it stands.
            DbCommand command = db.GetStoredProcCommand("GetChartConfigurationSearch");
            db.AddInParameter(command, "chartConfigurationID", DbType.Int64, domainObject.ChartConfigurationID);
            db.AddInParameter(command, "name", DbType.String, domainObject.Name);
            db.AddInParameter(command, "description", DbType.String, domainObject.Description);
            db.AddInParameter(command, "instrumentID", DbType.Int32, domainObject.InstrumentID);
            db.AddInParameter(command, "schemeID", DbType.Int32, domainObject.SchemeID);
            db.AddInParameter(command, "owners", DbType.String, domainObject.Owners);
            db.AddInParameter(command, "statusID", DbType.Int32, domainObject.StatusID);
            db.AddInParameter(command, "standardID", DbType.Int32, domainObject.StandardID);
            db.AddInParameter(command, "standardSetID", DbType.Int32, domainObject.StandardSetID);
            db.AddInParameter(command, "chartValue", DbType.String, domainObject.ChartValue);
            db.AddInParameter(command, "standardName", DbType.String, domainObject.StandardName);
            db.AddInParameter(command, "chartTypeID", DbType.Int32, domainObject.ChartTypeID);
            db.AddInParameter(command, "controlStrategyID", DbType.Int32, domainObject.ControlStrategyID);
            // divisionID is sent as Int16, matching the GetInt16 read of DivisionID in the row
            // factory below, while the other codes use Int32.
            db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "digestCode", DbType.String, domainObject.DigestCode);
            // currentPage, pageSize and sortBy are paging and ordering arguments, passed on here
            // without any range or value check.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);


            return command;
        }
        #endregion
        #region [IDbToBusinessEntityNameMapper Members]
        /// <summary>
        /// Maps search parameter names back to entity property names for error reporting. The
        /// labels match exactly and case-sensitively, and an unknown name throws ArgumentException
        /// with the localized resource message.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "chartConfigurationID":
                    return "ChartConfigurationID";
                case "name":
                    return "Name";
                case "description":
                    return "Description";
                case "instrumentID":
                    return "InstrumentID";
                case "schemeID":
                    return "SchemeID";
                case "owners":
                    return "Owners";
                case "statusID":
                    return "StatusID";
                case "standardID":
                    return "StandardID";
                case "standardSetID":
                    return "StandardSetID";
                case "chartValue":
                    return "ChartValue";
                case "standardName":
                    return "StandardName";
                case "chartTypeID":
                    return "ChartTypeID";
                case "controlStrategyID":
                    return "ControlStrategyID";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "active":
                    return "Active";
                // Paging and sort arguments are mapped too, so a validation error on them resolves
                // the same way as one on a search field.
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
        #endregion
    } //GetChartConfigurationSearchSelectionFactory
    #endregion
    #region [ProcessManyChartConfigurationXML]
    //Construct Factory to return objects from Reader
    internal class ProcessManyChartConfigurationXMLFactory : IDomainObjectFactory<ChartConfiguration>
    {
        /// <summary>
        /// Builds one ChartConfiguration from the row the reader is positioned on; advancing the
        /// reader is left to the caller.
        /// </summary>
        public ChartConfiguration Construct(IDataReader reader)
        {
            ChartConfiguration chartConfiguration = new ChartConfiguration();
            // Each column is looked up by name with GetOrdinal, which throws
            // IndexOutOfRangeException if the result set lacks it. The procedure must therefore
            // return every column read here, including AlphaTCritical, AlphaFCritical and
            // ActionRequired.
            int ordinal;
            ordinal = reader.GetOrdinal("ChartConfigurationID");
            // A DBNull column is skipped, leaving the property at the value a new
            // ChartConfiguration starts with.
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.ChartConfigurationID = reader.GetInt64(ordinal); }
            ordinal = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.Name = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.Description = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("InstrumentID");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.InstrumentID = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.SchemeID = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("Owners");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.Owners = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.StatusID = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.StandardID = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("StandardSetID");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.StandardSetID = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("ChartValue");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.ChartValue = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("AlphaTCritical");
            // AlphaTCritical and AlphaFCritical are read as strings, not numbers, so any numeric
            // use must parse them first.
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.AlphaTCritical = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("AlphaFCritical");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.AlphaFCritical = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("ChartTypeID");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.ChartTypeID = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("ControlStrategyID");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.ControlStrategyID = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("DivisionID");
            // The typed getter must fit the column's stored type. DivisionID is read with
            // GetInt16, so a column of another integer width makes the read throw rather than
            // convert.
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.DivisionID = reader.GetInt16(ordinal); }
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.LocationID = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.Active = reader.GetBoolean(ordinal); }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.Flags = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.LastUpdatedBy = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.LastUpdatedOn = reader.GetDateTime(ordinal); }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.CreatedBy = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.CreatedOn = reader.GetDateTime(ordinal); }
            ordinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinal)) { chartConfiguration.ActionRequired = reader.GetString(ordinal); }

            return chartConfiguration;
            
        }//end Construct
        

    } //ProcessManyChartConfigurationXMLFactory
    #endregion
    #region [ProcessManyChartConfigurationXML]
    //Selection(ChartConfiguration) Factory
    //Construct Selection Command
    internal sealed class ProcessManyChartConfigurationXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region [ISelectionFactory<string> Members]
        //Construct Selection Command
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The entire XML text goes to the procedure as one String parameter named XML; this
            // factory neither parses nor validates it.
            DbCommand command = db.GetStoredProcCommand("ProcessManyChartConfigurationXML");
            db.AddInParameter(command, "XML", DbType.String, itemXML);


            
            return command;
        }
        #endregion

        #region [IDbToBusinessEntityNameMapper Members]

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only XML is known. Unlike the other mappers, the ArgumentException thrown here
            // carries the unknown name as its message rather than as the parameter name.
            if (dbParameter == "XML")
                return "XML";
            else
                throw new ArgumentException(dbParameter);
        }
        #endregion
    } //ProcessManyChartConfigurationXMLSelectionFactory
    #endregion




}
