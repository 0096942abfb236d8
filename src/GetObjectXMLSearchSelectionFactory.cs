/*
 * Turns a GetObjectXMLSearchIdentity into a GetObjectXMLSearch stored-procedure command, passing
 * each criterion as a typed input parameter. It also maps procedure parameter names back to entity
 * property names, so that a validation error can name a property.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{    
    internal sealed class GetObjectXMLSearchSelectionFactory : ISelectionFactory<GetObjectXMLSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetObjectXMLSearchSelectionFactory()
        {
        }

        /// <summary>
        /// domainObject must not be null, because every property is read from it without a check.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetObjectXMLSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetObjectXMLSearch");

            // All twelve parameters are always added, even when their value is null. Their names
            // must match the procedure's parameter list.
            db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
            // An unset nullable criterion is passed as null, not converted to zero or an empty
            // string.
            db.AddInParameter(dbCommand, "ObjectXMLTypeID", DbType.Int32, domainObject.ObjectXMLTypeID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "createdBy", DbType.String, domainObject.CreatedBy);
            db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
            // Each date range is sent as two separate bounds, and any of the four may be null.
            db.AddInParameter(dbCommand, "createdOnStart", DbType.DateTime, domainObject.CreatedOnStart);
            db.AddInParameter(dbCommand, "createdOnEnd", DbType.DateTime, domainObject.CreatedOnEnd);
            db.AddInParameter(dbCommand, "lastUpdatedOnStart", DbType.DateTime, domainObject.LastUpdatedOnStart);
            db.AddInParameter(dbCommand, "lastUpdatedOnEnd", DbType.DateTime, domainObject.LastUpdatedOnEnd);
            db.AddInParameter(dbCommand, "ObjectXMLFlags", DbType.Int32, domainObject.ObjectXMLFlags);
            db.AddInParameter(dbCommand, "ObjectXMLFlagsOperator", DbType.Int32, domainObject.ObjectXMLFlagsOperator);
            db.AddInParameter(dbCommand, "ObjectXMLData", DbType.String, domainObject.ObjectXMLData);


            return dbCommand;
        }

        /// <summary>
        /// This lists only some of the parameters. Date and operator parameters that are not listed
        /// throw ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Lowercase procedure names become PascalCase property names, for example belongsTo
            // gives BelongsTo and locationID gives LocationID; names that already match, such as
            // ObjectXMLTypeID, come back unchanged.
            switch (dbParameter)
           {
                case "ObjectXMLTypeID":
                    return "ObjectXMLTypeID";
                case "ObjectXMLFlags":
                    return "ObjectXMLFlags";
                case "belongsTo":
                    return "BelongsTo";
                case "ObjectXMLData":
                    return "ObjectXMLData";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "locationID":
                    return "LocationID";
                default:
                    // The resource text becomes the message and dbParameter becomes the
                    // exception's ParamName, unlike the other mappers, which use the name as the
                    // message.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
