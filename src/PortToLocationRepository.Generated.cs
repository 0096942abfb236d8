/*
 * Turns Port and PortToLocation rows from stored procedures into entity objects, and builds the
 * stored-procedure commands that read, insert, update and delete PortToLocation records. Each
 * public repository method pairs a command-building factory with a row-reading factory and passes
 * both, plus an identity value, to the base Repository Find, FindOne, Add, Save or Remove. Command
 * factories also map database parameter names back to entity property names. HandleSqlException
 * uses that mapping to turn user-raised SQL errors into validation or concurrency exceptions, and
 * wraps every other SqlException. Exceptions other than SqlException pass through uncaught.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region IDomainObjectFactory Classes
    
    /// <summary>
    /// Builds one Port from the current reader row by reading thirteen named columns. A column
    /// holding NULL is skipped, so that property keeps the value a new Port starts with.
    /// </summary>
    internal class GetAllFromPortFactory : IDomainObjectFactory<Port>
    {
        public Port Construct(IDataReader reader)
        {
            Port port = new Port();
            // GetOrdinal requires the column name to be in the result set, so a procedure that
            // drops or renames a column makes this method fail even if the value would be NULL.
            int ordinal = reader.GetOrdinal("PortID");
            // This NULL check must stay ahead of each typed getter, because GetInt32, GetString
            // and similar reads cannot return a database NULL.
            if (!reader.IsDBNull(ordinal))
            {
                port.PortID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PortType");
            if (!reader.IsDBNull(ordinal))
            {
                port.PortType = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("PortName");
            if (!reader.IsDBNull(ordinal))
            {
                port.PortName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinal))
            {
                port.Description = reader.GetString(ordinal);
            }
            // Latitude and Longitude are read with GetString, so the procedure must return them as
            // text columns and not as numeric types.
            ordinal = reader.GetOrdinal("Latitude");
            if (!reader.IsDBNull(ordinal))
            {
                port.Latitude = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Longitude");
            if (!reader.IsDBNull(ordinal))
            {
                port.Longitude = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ParentID");
            if (!reader.IsDBNull(ordinal))
            {
                port.ParentID = reader.GetInt32(ordinal);
            }
            // Active is read with GetBoolean, so the column must come back as a bit-compatible
            // type.
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                port.Active = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                port.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                port.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                port.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                port.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                port.LastUpdatedBy = reader.GetString(ordinal);
            }
            return port;
        }
    }
    
    /// <summary>
    /// Reads the same thirteen Port columns with the same types and NULL handling as
    /// GetAllFromPortFactory. A change to the Port result shape has to be made in both classes.
    /// </summary>
    internal sealed class GetPortByPortIDFactory : IDomainObjectFactory<Port>
    {
        public Port Construct(IDataReader reader)
        {
            Port port = new Port();
            int ordinal = reader.GetOrdinal("PortID");
            if (!reader.IsDBNull(ordinal))
            {
                port.PortID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PortType");
            if (!reader.IsDBNull(ordinal))
            {
                port.PortType = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("PortName");
            if (!reader.IsDBNull(ordinal))
            {
                port.PortName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinal))
            {
                port.Description = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Latitude");
            if (!reader.IsDBNull(ordinal))
            {
                port.Latitude = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Longitude");
            if (!reader.IsDBNull(ordinal))
            {
                port.Longitude = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ParentID");
            if (!reader.IsDBNull(ordinal))
            {
                port.ParentID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                port.Active = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                port.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                port.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                port.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                port.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                port.LastUpdatedBy = reader.GetString(ordinal);
            }
            return port;
        }
    }
    
    /// <summary>
    /// Builds one PortToLocation from eight columns: its own ID, the PortID and LocationID it
    /// links, Flags, and the four audit columns. NULL columns leave the matching property unset.
    /// </summary>
    internal sealed class GetPortToLocationByPortToLocationIDFactory : IDomainObjectFactory<PortToLocation>
    {
        public PortToLocation Construct(IDataReader reader)
        {
            PortToLocation portToLocation = new PortToLocation();
            int ordinal = reader.GetOrdinal("PortToLocationID");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.PortToLocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PortID");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.PortID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.LastUpdatedBy = reader.GetString(ordinal);
            }
            return portToLocation;
        }
    }
    
    /// <summary>
    /// Reads the same eight PortToLocation columns as the by-ID factory, plus RCount. Every row
    /// from the search procedure must therefore carry an RCount column.
    /// </summary>
    internal class GetPortToLocationSearchFactory : IDomainObjectFactory<PortToLocation>
    {
        public PortToLocation Construct(IDataReader reader)
        {
            PortToLocation portToLocation = new PortToLocation();
            // RCount is read first and stored on each returned entity. Every row of one search
            // result carries its own copy of the value.
            int ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.RCount = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PortToLocationID");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.PortToLocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PortID");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.PortID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.LastUpdatedBy = reader.GetString(ordinal);
            }
            return portToLocation;
        }
    }
    
    /// <summary>
    /// Reads the eight PortToLocation columns plus ActionRequired, for the rows that the bulk XML
    /// procedure returns.
    /// </summary>
    internal class ProcessManyPortToLocationXMLFactory : IDomainObjectFactory<PortToLocation>
    {
        public PortToLocation Construct(IDataReader reader)
        {
            PortToLocation portToLocation = new PortToLocation();
            int ordinal = reader.GetOrdinal("PortToLocationID");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.PortToLocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PortID");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.PortID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.LastUpdatedBy = reader.GetString(ordinal);
            }
            // ActionRequired is a string column. It is set only when the bulk procedure returns a
            // non-NULL value for that row.
            ordinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinal))
            {
                portToLocation.ActionRequired = reader.GetString(ordinal);
            }
            return portToLocation;
        }
    }
    #endregion

    #region ISelectionFactory Classes
    
    /// <summary>
    /// Builds the parameterless GetAllFromPort call. The NullableIdentity argument is accepted to
    /// fit ISelectionFactory but is never read.
    /// </summary>
    internal sealed class GetAllFromPortSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromPort");
        }
        
        /// <summary>
        /// The command has no parameters, so no parameter name can be valid here, and any name
        /// passed in raises ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }
    
    internal sealed class GetPortByPortIDSelectionFactory : ISelectionFactory<int>
    {
        /// <summary>
        /// The procedure parameter is named PortID with that exact casing.
        /// MapDbParameterToBusinessEntityProperty below matches only that spelling.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int PortID)
        {
            DbCommand command = db.GetStoredProcCommand("GetPortByPortID");
            db.AddInParameter(command, "PortID", DbType.Int32, PortID);
            return command;
        }
        
        /// <summary>
        /// Translates a parameter name from a database error into the Port property it refers to.
        /// Only "PortID" maps; any other name, including "portID", throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if(dbParameter == "PortID")
            {
                return "PortID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }
    
    /// <summary>
    /// Builds the parameterless GetAllFromPortToLocation call. As with GetAllFromPort, the identity
    /// argument is ignored and every name-mapping request throws.
    /// </summary>
    internal sealed class GetAllFromPortToLocationSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromPortToLocation");
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }
    
    internal sealed class GetPortToLocationByPortToLocationIDSelectionFactory : ISelectionFactory<int>
    {
        /// <summary>
        /// Adds a single Int32 parameter named PortToLocationID, whose casing matches the only name
        /// the mapper below accepts.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int PortToLocationID)
        {
            DbCommand command = db.GetStoredProcCommand("GetPortToLocationByPortToLocationID");
            db.AddInParameter(command, "PortToLocationID", DbType.Int32, PortToLocationID);
            return command;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if(dbParameter == "PortToLocationID")
            {
                return "PortToLocationID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }
    
    /// <summary>
    /// Carries the seven search arguments as one object, so they can travel through the single
    /// identity parameter of ISelectionFactory. Every filter is nullable, and SortBy may be null.
    /// </summary>
    internal class GetPortToLocationSearchIdentity
    {
        public GetPortToLocationSearchIdentity(int? portToLocationID, int? portID, int? locationID, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            PortToLocationID = portToLocationID;
            PortID = portID;
            LocationID = locationID;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        
        public int? PortToLocationID { get; set; }
        public int? PortID { get; set; }
        public int? LocationID { get; set; }
        public int? Flags { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
    
    internal sealed class GetPortToLocationSearchSelectionFactory : ISelectionFactory<GetPortToLocationSearchIdentity>
    {
        /// <summary>
        /// Adds all seven parameters on every call, whether or not they are null, and in a fixed
        /// order with lower-camel names. The procedure receives each argument the caller passed and
        /// is left to decide what a null filter means.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetPortToLocationSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetPortToLocationSearch");
            db.AddInParameter(command, "portToLocationID", DbType.Int32, domainObject.PortToLocationID);
            db.AddInParameter(command, "portID", DbType.Int32, domainObject.PortID);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }
        
        /// <summary>
        /// Maps the lower-camel search parameter names back to the identity's Pascal-case
        /// properties. For example, "pageSize" becomes "PageSize". An unlisted name throws
        /// ArgumentException with the shared resource message.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "portToLocationID":
                    return "PortToLocationID";
                case "portID":
                    return "PortID";
                case "locationID":
                    return "LocationID";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    
    internal sealed class ProcessManyPortToLocationXMLSelectionFactory : ISelectionFactory<string>
    {
        /// <summary>
        /// Passes the whole XML document as one string parameter named XML. The caller must build
        /// the XML in whatever shape the ProcessManyPortToLocationXML procedure expects.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyPortToLocationXML");
            db.AddInParameter(command, "XML", DbType.String, itemXML);
            return command;
        }
        
        /// <summary>
        /// Only "XML" maps. Unlike the other mappers, this one throws ArgumentException with the
        /// parameter name as the message, rather than the shared resource text.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if(dbParameter == "XML")
            {
                return "XML";
            }
            throw new ArgumentException(dbParameter);
        }
    }
    #endregion

    #region IInsertFactory Classes
    
    internal sealed class PortToLocationInsertFactory : IInsertFactory<PortToLocation>
    {
        /// <summary>
        /// Builds InsertPortToLocation with PortID and LocationID always passed as they are. Each
        /// optional field is added either with its value or with no value. The new key comes back
        /// through an output parameter.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, PortToLocation portToLocation)
        {
            DbCommand command = db.GetStoredProcCommand("InsertPortToLocation");
            db.AddInParameter(command, "portID", DbType.Int32, portToLocation.PortID);
            db.AddInParameter(command, "locationID", DbType.Int32, portToLocation.LocationID);
            // When a nullable field has no value, the overload without a value is used, so the
            // parameter is declared but given no value. The same pattern repeats for CreatedOn,
            // CreatedBy, LastUpdatedOn and LastUpdatedBy.
            if(!portToLocation.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, portToLocation.Flags);
            }
            if(!portToLocation.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, portToLocation.CreatedOn);
            }
            if(portToLocation.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, portToLocation.CreatedBy);
            }
            if(!portToLocation.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, portToLocation.LastUpdatedOn);
            }
            if(portToLocation.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, portToLocation.LastUpdatedBy);
            }
            // Declares the output parameter for the generated key, with a size of 4 bytes to match
            // an Int32. SetNewID reads it back after the command runs.
            db.AddOutParameter(command, "portToLocationID", DbType.Int32, 4);
            return command;
        }
        
        /// <summary>
        /// Copies the output value into the entity's PortToLocationID. It can only be called after
        /// the command has executed, and the int cast needs the procedure to have set a non-NULL
        /// value.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, PortToLocation portToLocation)
        {
            int result = (int)db.GetParameterValue(command, "PortToLocationID");
            portToLocation.PortToLocationID = result;
        }
        
        /// <summary>
        /// Maps all eight lower-camel insert parameter names to PortToLocation properties. For
        /// example, "createdBy" becomes "CreatedBy". This lets a validation error raised for an
        /// insert point at the right property.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "portToLocationID":
                    return "PortToLocationID";
                case "portID":
                    return "PortID";
                case "locationID":
                    return "LocationID";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    #endregion

    #region IUpdateFactory Classes
    
    internal class PortToLocationUpdateFactory : IUpdateFactory<PortToLocation>
    {
        /// <summary>
        /// Builds UpdatePortToLocation with the same parameters and NULL handling as the insert
        /// command. The key is sent as an input parameter first, and there is no output parameter.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, PortToLocation portToLocation)
        {
            DbCommand command = db.GetStoredProcCommand("UpdatePortToLocation");
            // The record to update is chosen by PortToLocationID, so the entity must already carry
            // the key of an existing row.
            db.AddInParameter(command, "portToLocationID", DbType.Int32, portToLocation.PortToLocationID);
            db.AddInParameter(command, "portID", DbType.Int32, portToLocation.PortID);
            db.AddInParameter(command, "locationID", DbType.Int32, portToLocation.LocationID);
            if(!portToLocation.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, portToLocation.Flags);
            }
            if(!portToLocation.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, portToLocation.CreatedOn);
            }
            if(portToLocation.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, portToLocation.CreatedBy);
            }
            if(!portToLocation.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, portToLocation.LastUpdatedOn);
            }
            if(portToLocation.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, portToLocation.LastUpdatedBy);
            }
            return command;
        }
        
        /// <summary>
        /// Uses the same eight-name mapping as the insert factory, so validation errors from the
        /// update procedure resolve to the same properties.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "portToLocationID":
                    return "PortToLocationID";
                case "portID":
                    return "PortID";
                case "locationID":
                    return "LocationID";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
    #endregion

    #region IDeleteFactory Classes
    
    internal sealed class PortToLocationDeleteFactory : IDeleteFactory<int>
    {
        /// <summary>
        /// Deletes by key alone, passed as an Int32 parameter named PortToLocationID. The mapper
        /// below accepts only that exact spelling.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int PortToLocationID)
        {
            DbCommand command = db.GetStoredProcCommand("DeletePortToLocation");
            db.AddInParameter(command, "PortToLocationID", DbType.Int32, PortToLocationID);
            return command;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if(dbParameter == "PortToLocationID")
            {
                return "PortToLocationID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }
    #endregion

    #region Repository Class
    
    /// <summary>
    /// Public entry point for PortToLocation data. Each method creates a fresh factory pair for
    /// every call, so no state is shared between calls beyond what the base Repository keeps for
    /// the named database.
    /// </summary>
    public sealed class PortToLocationRepository : Repository<PortToLocation>
    {
        /// <summary>
        /// The database name is handed to the base Repository, which uses it to reach the database
        /// behind every command built here.
        /// </summary>
        public PortToLocationRepository(string databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// Returns every PortToLocation row as a list. The selection factory is declared before the
        /// try block so that the catch block can hand it to HandleSqlException for name mapping.
        /// </summary>
        public List<PortToLocation> GetAllFromPortToLocation()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromPortToLocationSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return this.Find(selectionFactory, new GetAllFromPortToLocationFactory(), nullableIdentity, null);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // HandleSqlException throws on every path, so this return exists only to satisfy the
            // compiler. A caller never receives this empty list after a SqlException.
            return new List<PortToLocation>();
        }
        
        public PortToLocation GetPortToLocationByPortToLocationID(int PortToLocationIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetPortToLocationByPortToLocationIDSelectionFactory();
            try
            {
                // FindOne reads a single entity from the by-ID procedure, using the key passed in
                // as the selection identity.
                return this.FindOne(selectionFactory, new GetPortToLocationByPortToLocationIDFactory(), PortToLocationIDField, null);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // Reached only for the same compiler reason as in GetAllFromPortToLocation, since the
            // catch block always leaves by throwing.
            return new PortToLocation();
        }
        
        /// <summary>
        /// Wraps the seven arguments in a GetPortToLocationSearchIdentity and runs the search. Each
        /// returned entity carries the RCount value from its row. For example, currentPage 2 with
        /// pageSize 20 passes those two numbers unchanged to the procedure.
        /// </summary>
        public List<PortToLocation> GetPortToLocationSearch(int? portToLocationID, int? portID, int? locationID, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetPortToLocationSearchIdentity> selectionFactory = new GetPortToLocationSearchSelectionFactory();
            try
            {
                GetPortToLocationSearchIdentity identity = new GetPortToLocationSearchIdentity(portToLocationID, portID, locationID, flags, currentPage, pageSize, sortBy);
                return this.Find(selectionFactory, new GetPortToLocationSearchFactory(), identity, null);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<PortToLocation>();
        }
        
        public List<PortToLocation> ProcessManyPortToLocationXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyPortToLocationXMLSelectionFactory();
            try
            {
                // Sends the caller's XML in a single call and returns one entity per row the
                // procedure produces, each with its ActionRequired value set.
                return this.Find(selectionFactory, new ProcessManyPortToLocationXMLFactory(), itemXML, null);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<PortToLocation>();
        }
        
        /// <summary>
        /// Inserts the entity through PortToLocationInsertFactory, whose SetNewID writes the
        /// generated key back onto the same object.
        /// </summary>
        public void Add(PortToLocation portToLocation)
        {
            PortToLocationInsertFactory insertFactory = new PortToLocationInsertFactory();
            try
            {
                // Calls the protected base Add overload with three arguments. This public
                // one-argument Add does not call itself.
                this.Add(insertFactory, portToLocation, null);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
        
        /// <summary>
        /// Updates an existing row from the entity. A validation error from the procedure surfaces
        /// as RepositoryValidationException, naming a PortToLocation property.
        /// </summary>
        public void Save(PortToLocation portToLocation)
        {
            PortToLocationUpdateFactory updateFactory = new PortToLocationUpdateFactory();
            try
            {
                this.Save(updateFactory, portToLocation, null);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        
        /// <summary>
        /// Deletes by key. Because the delete mapper knows only "PortToLocationID", a validation
        /// error naming any other parameter ends in an ArgumentException from the mapper.
        /// </summary>
        public void Remove(int PortToLocationID)
        {
            IDeleteFactory<int> deleteFactory = new PortToLocationDeleteFactory();
            try
            {
                this.Remove(deleteFactory, PortToLocationID, null);
            }
            catch(SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        
        /// <summary>
        /// Converts a SqlException into a repository exception and always throws. The mapper is the
        /// factory that built the failing command, so the parameter names in error text are
        /// translated with that command's own vocabulary.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // state/error conventions: 1/50000 - validation, 2/50000 - concurrency violation, 50000/catch-all
            if(ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Only user-raised errors are classified by State. A user-raised error with any
                // state other than the two handled cases falls through to the generic failure
                // below.
                switch(ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // validation failure
                        // error messages are formatted as: Parameter:ErrorMessage
                        string[] parts = ex.Errors[0].Message.Split(':');
                        // Only the first error's message is parsed. Text before the first colon is
                        // mapped to a property name, and only the text between the first and
                        // second colon becomes the message. For example, "portID:Port is required"
                        // gives property PortID and message "Port is required". An unmapped name
                        // makes the mapper throw ArgumentException instead.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
                    // A concurrency violation keeps the full SQL message and the original
                    // exception as its inner exception, so the caller can tell it apart from a
                    // validation failure.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // concurrency violation
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Every other SqlException, including system errors that were not raised by a user, is
            // wrapped with the original exception kept as its inner cause.
            throw new RepositoryFailureException(ex);
        }
    }
    #endregion
}
