/*
 * Reads, searches and deletes QC template calculations through stored procedures. The selection
 * and delete factories each build one DbCommand for a named procedure and add its input parameters
 * from an int ID or a search identity. The row factory then turns each reader row into a
 * QCTemplateCalculation. The by-ID and search row factories inherit that row mapping unchanged, so
 * one column change reaches all three reads. Each selection and delete factory also maps procedure
 * parameter names back to property names and throws ArgumentException for names it does not know.
 * No state lives between calls, and every command and entity is created per call.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Builds a QCTemplateCalculation from one reader row of GetAllFromQCTemplateCalculation; the columns are those the insert and update factories send.
    /// </summary>
    internal class GetAllFromQCTemplateCalculationFactory :
        IDomainObjectFactory<QCTemplateCalculation>
    {
        /// <summary>
        /// Copies twelve named columns of the current row into a new entity, skipping NULLs.
        /// GetOrdinal throws for a missing column, so every procedure whose rows pass through this
        /// method, including the by-ID and search ones, must return all twelve columns. The method
        /// is not virtual, so the derived factories cannot change the mapping.
        /// </summary>
        public QCTemplateCalculation Construct(IDataReader reader)
        {
            // A fresh entity per row, so nothing is carried from one row to the next.
            QCTemplateCalculation qCTemplateCalculation = new QCTemplateCalculation();

            int ordOfActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordOfActive))
            {
                // Active is read with GetBoolean, so the column must come back as a boolean;
                // another type throws InvalidCastException.
                qCTemplateCalculation.Active = reader.GetBoolean(ordOfActive);
            }

            int ordOfClientID = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordOfClientID))
            {
                qCTemplateCalculation.ClientID = reader.GetInt32(ordOfClientID);
            }

            int ordOfCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordOfCreatedBy))
            {
                qCTemplateCalculation.CreatedBy = reader.GetString(ordOfCreatedBy);
            }

            int ordOfCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordOfCreatedOn))
            {
                qCTemplateCalculation.CreatedOn = reader.GetDateTime(ordOfCreatedOn);
            }

            int ordOfFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordOfFlags))
            {
                // Flags is read as a 32-bit integer, matching the Int32 flags parameter of the
                // search command.
                qCTemplateCalculation.Flags = reader.GetInt32(ordOfFlags);
            }

            int ordOfLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordOfLastUpdatedBy))
            {
                qCTemplateCalculation.LastUpdatedBy = reader.GetString(ordOfLastUpdatedBy);
            }

            int ordOfLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordOfLastUpdatedOn))
            {
                qCTemplateCalculation.LastUpdatedOn = reader.GetDateTime(ordOfLastUpdatedOn);
            }

            int ordOfLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordOfLocationID))
            {
                qCTemplateCalculation.LocationID = reader.GetInt32(ordOfLocationID);
            }

            int ordOfQCTemplateCalculationDescription = reader.GetOrdinal("QCTemplateCalculationDescription");
            if (!reader.IsDBNull(ordOfQCTemplateCalculationDescription))
            {
                qCTemplateCalculation.QCTemplateCalculationDescription = reader.GetString(ordOfQCTemplateCalculationDescription);
            }

            int ordOfQCTemplateCalculationID = reader.GetOrdinal("QCTemplateCalculationID");
            if (!reader.IsDBNull(ordOfQCTemplateCalculationID))
            {
                qCTemplateCalculation.QCTemplateCalculationID = reader.GetInt32(ordOfQCTemplateCalculationID);
            }

            int ordOfQCTemplateCalculationName = reader.GetOrdinal("QCTemplateCalculationName");
            if (!reader.IsDBNull(ordOfQCTemplateCalculationName))
            {
                qCTemplateCalculation.QCTemplateCalculationName = reader.GetString(ordOfQCTemplateCalculationName);
            }

            int ordOfType = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(ordOfType))
            {
                qCTemplateCalculation.Type = reader.GetString(ordOfType);
            }

            // A property whose column was NULL keeps the value the QCTemplateCalculation
            // constructor left in it.
            return qCTemplateCalculation;
        }
    }

    /// <summary>
    /// Builds the command that returns all template calculations; it takes no criteria.
    /// </summary>
    internal sealed class GetAllFromQCTemplateCalculationSelectionFactory :
        ISelectionFactory<NullableIdentity>
    {
        /// <summary>
        /// The NullableIdentity argument is not read, so every call yields the same command with no
        /// parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromQCTemplateCalculation");
        }

        /// <summary>
        /// The command has no parameters, so every name falls through to the ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }

    /// <summary>
    /// Builds the QCTemplateCalculation read by its ID. The procedure returns the same columns as GetAllFromQCTemplateCalculation.
    /// </summary>
    internal sealed class GetQCTemplateCalculationByQCTemplateCalculationIDFactory : GetAllFromQCTemplateCalculationFactory
    {
    }

    /// <summary>
    /// Builds the command that reads one template calculation by its ID.
    /// </summary>
    internal sealed class GetQCTemplateCalculationByQCTemplateCalculationIDSelectionFactory :
        ISelectionFactory<int>
    {
        public DbCommand ConstructSelectCommand(Database db, int qCTemplateCalculationID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetQCTemplateCalculationByQCTemplateCalculationID");
            // The ID goes in unchecked, so zero or a negative value is sent to the procedure as it
            // is.
            db.AddInParameter(dbCommand, "qCTemplateCalculationID", DbType.Int32, qCTemplateCalculationID);

            return dbCommand;
        }

        /// <summary>
        /// Accepts only qCTemplateCalculationID; any other name throws ArgumentException with that
        /// name as the parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            string mappedParameter;
            switch (dbParameter)
            {
                case "qCTemplateCalculationID":
                    mappedParameter = "qCTemplateCalculationID";
                    break;
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

            return mappedParameter;
        }
    }

    /// <summary>
    /// Maps the rows of GetQCTemplateCalculationSearch. The procedure returns the same columns as GetAllFromQCTemplateCalculation.
    /// </summary>
    internal sealed class GetQCTemplateCalculationSearchFactory : GetAllFromQCTemplateCalculationFactory
    {
    }

    /// <summary>
    /// Holds the search criteria and paging for template calculation searches; null members stand
    /// for criteria that are not given.
    /// </summary>
    internal class GetQCTemplateCalculationSearchIdentity
    {
        /// <summary>
        /// Copies each argument into the property of the same name without checks, so a null stays
        /// null and an empty string stays empty.
        /// </summary>
        public GetQCTemplateCalculationSearchIdentity(int? qCTemplateCalculationID, int? locationID, int? clientID, string qCTemplateCalculationName, string qCTemplateCalculationDescription, string type, int? flags, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            QCTemplateCalculationID = qCTemplateCalculationID;
            LocationID = locationID;
            ClientID = clientID;
            QCTemplateCalculationName = qCTemplateCalculationName;
            QCTemplateCalculationDescription = qCTemplateCalculationDescription;
            Type = type;
            Flags = flags;
            Active = active;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// Every criterion is nullable, so a caller can leave any of them unset; the procedure
        /// decides what a missing value means.
        /// </summary>
        public int? QCTemplateCalculationID { get; set; }
        public int? LocationID { get; set; }
        public int? ClientID { get; set; }
        public string QCTemplateCalculationName { get; set; }
        public string QCTemplateCalculationDescription { get; set; }
        public string Type { get; set; }
        public int? Flags { get; set; }
        public bool? Active { get; set; }
        /// <summary>
        /// CurrentPage, PageSize and SortBy are passed through unchanged with no range check, so,
        /// for example, a CurrentPage of 0 reaches the procedure as 0.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }

    /// <summary>
    /// Builds the search command from a GetQCTemplateCalculationSearchIdentity, with one input
    /// parameter per identity property.
    /// </summary>
    internal sealed class GetQCTemplateCalculationSearchSelectionFactory :
        ISelectionFactory<GetQCTemplateCalculationSearchIdentity>
    {
        /// <summary>
        /// domainObject must not be null, or the first property read throws NullReferenceException.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetQCTemplateCalculationSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetQCTemplateCalculationSearch");
            // The eleven parameters are added in the same order as the identity's constructor
            // arguments. Each DbType matches the property's type: Int32 for the int? members,
            // String for the strings and Boolean for Active.
            db.AddInParameter(dbCommand, "qCTemplateCalculationID", DbType.Int32, domainObject.QCTemplateCalculationID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(dbCommand, "qCTemplateCalculationName", DbType.String, domainObject.QCTemplateCalculationName);
            db.AddInParameter(dbCommand, "qCTemplateCalculationDescription", DbType.String, domainObject.QCTemplateCalculationDescription);
            db.AddInParameter(dbCommand, "type", DbType.String, domainObject.Type);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        /// <summary>
        /// Maps each search parameter name to its identity property by raising the first letter;
        /// for example, qCTemplateCalculationName gives QCTemplateCalculationName and sortBy gives
        /// SortBy. The switch compares strings exactly, so an input of QCTemplateCalculationID or
        /// SortBy does not match and throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            string mappedParameter;
            switch (dbParameter)
            {
                case "qCTemplateCalculationID":
                    mappedParameter = "QCTemplateCalculationID";
                    break;
                case "locationID":
                    mappedParameter = "LocationID";
                    break;
                case "clientID":
                    mappedParameter = "ClientID";
                    break;
                case "qCTemplateCalculationName":
                    mappedParameter = "QCTemplateCalculationName";
                    break;
                case "qCTemplateCalculationDescription":
                    mappedParameter = "QCTemplateCalculationDescription";
                    break;
                case "type":
                    mappedParameter = "Type";
                    break;
                case "flags":
                    mappedParameter = "Flags";
                    break;
                case "active":
                    mappedParameter = "Active";
                    break;
                case "currentPage":
                    mappedParameter = "CurrentPage";
                    break;
                case "pageSize":
                    mappedParameter = "PageSize";
                    break;
                case "sortBy":
                    mappedParameter = "SortBy";
                    break;
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

            return mappedParameter;
        }
    }

    /// <summary>
    /// Builds the command that deletes one template calculation by its ID.
    /// </summary>
    internal sealed class QCTemplateCalculationDeleteFactory :
        IDeleteFactory<int>
    {
        /// <summary>
        /// As with the by-ID read, the ID is added as a single Int32 parameter without a range
        /// check.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int qCTemplateCalculationID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteQCTemplateCalculation");
            db.AddInParameter(dbCommand, "qCTemplateCalculationID", DbType.Int32, qCTemplateCalculationID);

            return dbCommand;
        }

        /// <summary>
        /// Mirrors the by-ID selection mapping: only qCTemplateCalculationID is accepted, and any
        /// other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            string mappedParameter;
            switch (dbParameter)
            {
                case "qCTemplateCalculationID":
                    mappedParameter = "qCTemplateCalculationID";
                    break;
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

            return mappedParameter;
        }
    }
}
