/*
 * Moves SampleContainer records between stored procedures and objects through the Enterprise
 * Library Database class. The command factories each build a DbCommand for one named stored
 * procedure and bind its parameters. Depending on the factory, the input is a key, a
 * search-criteria holder, an XML string or a SampleContainer. The row readers turn the current row
 * of a result into a new SampleContainer by looking up columns by name and skipping NULLs; the
 * search reader also reads RCount and the XML reader also reads ActionRequired. Inserting takes
 * two steps: ConstructInsertCommand registers an output parameter for the new key, and SetNewID
 * copies that output onto the entity after the caller has executed the command. Every command
 * factory also maps its stored-procedure parameter names to entity property names and throws
 * ArgumentException for any name it does not list.
 */
using System;
using System.Text;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Maps one row of the by-ID result to a SampleContainer. It reads the same columns as
    /// GetSampleContainerSearchFactory except RCount, and none of the ActionRequired column read by
    /// the XML reader.
    /// </summary>
    internal sealed class GetSampleContainerBySampleContainerIDFactory : IDomainObjectFactory<SampleContainer>
    {
        /// <summary>
        /// Reads only the row the reader is already on; it never calls Read, so the caller must
        /// advance the reader first. Every column named below must exist in the result set, because
        /// GetOrdinal throws IndexOutOfRangeException for an unknown name, even when that value
        /// would have been NULL.
        /// </summary>
        public SampleContainer Construct(IDataReader reader)
        {
            // The new object starts with its property defaults. A NULL column just skips its
            // assignment, so a NULL StorageItemID leaves that property at whatever SampleContainer
            // initializes it to.
            var SampleContainer = new SampleContainer();

            //Ordinal variable used against each data field to improve performance.  This
            //avoids the field name to be looked up multiple times.
            int ordinal;

            ordinal = reader.GetOrdinal("SampleContainerID");
            // The NULL test must come first, because the typed getters return non-nullable values
            // and cannot represent NULL. Each getter must match the column's stored type:
            // SampleContainerID and SampleID are read as 64-bit, the other ID, unit and Flags
            // columns as 32-bit.
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.SampleContainerID = reader.GetInt64(ordinal);
            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.SampleID = reader.GetInt64(ordinal);
            ordinal = reader.GetOrdinal("ContainerTypeID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.ContainerTypeID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.Description = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.StatusID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("StorageItemID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.StorageItemID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("DisposalMethodID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.DisposalMethodID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("IsAllowEarlyDisposal");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.IsAllowEarlyDisposal = reader.GetBoolean(ordinal);
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.CreatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.CreatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.LastUpdatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.LastUpdatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.Flags = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("Qty");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.Qty = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("QtyUnit");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.QtyUnit = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("Capacity");
            // Capacity is the only decimal column. Qty above is read as an integer, with its unit
            // held apart in QtyUnit, just as Capacity's unit is held in CapacityUnit.
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.Capacity = reader.GetDecimal(ordinal);
            ordinal = reader.GetOrdinal("CapacityUnit");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.CapacityUnit = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("DeliverTo");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.DeliverTo = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("SealNumber");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.SealNumber = reader.GetString(ordinal);

            // The object is returned even when every column was NULL; in that case all of its
            // properties keep their defaults.
            return SampleContainer;
        }
    }
}






namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command that fetches one container by key, binding only the long argument. The
    /// mapper below recognizes just that one parameter name.
    /// </summary>
    internal sealed class GetSampleContainerBySampleContainerIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, long SampleContainerID)
        {

           //The Order of code parameters must match the stored procedure parameters
           var cmd = db.GetStoredProcCommand("GetSampleContainerBySampleContainerID");
           // The argument is a non-nullable long, so unlike the insert factory there is no null
           // branch; the value is always bound.
           db.AddInParameter(cmd, "SampleContainerID", DbType.Int64, SampleContainerID);
           return cmd;
        }

        /// <summary>
        /// The match is case-sensitive. Only the exact string "SampleContainerID" maps;
        /// "sampleContainerID", as the search and insert factories spell it, falls to the default
        /// branch here.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "SampleContainerID":
                    return "SampleContainerID";
                default:
                    // The format call passes no arguments, so the message comes from the resource
                    // text alone. The unknown name is passed as the second constructor argument,
                    // so it lands in ArgumentException.ParamName.
                    throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[] {}), dbParameter);
            }
        }
    }
}




//Additional search factory with total count
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Row reader for the paged search result. It reads the same columns as the by-ID reader plus
    /// RCount, so a search result that lacks the RCount column fails in GetOrdinal.
    /// </summary>
    internal class GetSampleContainerSearchFactory : IDomainObjectFactory<SampleContainer>
    {
        public SampleContainer Construct(IDataReader reader)
        {
            var SampleContainer = new SampleContainer();

            //Ordinal variable used against each data field to improve performance.  This
            //avoids the field name to be looked up multiple times.
            int ordinal;

            // RCount is copied into each SampleContainer built from a row, so callers read it from
            // the row objects and not from a separate result.
            ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.RCount = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("SampleContainerID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.SampleContainerID = reader.GetInt64(ordinal);
            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.SampleID = reader.GetInt64(ordinal);
            ordinal = reader.GetOrdinal("ContainerTypeID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.ContainerTypeID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.Description = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.StatusID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("StorageItemID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.StorageItemID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("DisposalMethodID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.DisposalMethodID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("IsAllowEarlyDisposal");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.IsAllowEarlyDisposal = reader.GetBoolean(ordinal);
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.CreatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.CreatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.LastUpdatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.LastUpdatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.Flags = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("Qty");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.Qty = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("QtyUnit");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.QtyUnit = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("Capacity");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.Capacity = reader.GetDecimal(ordinal);
            ordinal = reader.GetOrdinal("CapacityUnit");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.CapacityUnit = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("DeliverTo");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.DeliverTo = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("SealNumber");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.SealNumber = reader.GetString(ordinal);

            // As in the other readers, each row yields a fresh object; nothing is reused between
            // calls.
            return SampleContainer;
        }
    }
}




//Identity class to hold parameters for GetSampleContainerSearch
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Carries all search criteria into GetSampleContainerSearchSelectionFactory as its single
    /// generic argument. Nothing here validates a field or supplies a default.
    /// </summary>
    internal class GetSampleContainerSearchIdentity
    {
        /// <summary>
        /// The constructor takes its arguments in the same order the selection factory binds them:
        /// filters first, then currentPage, pageSize and sortBy.
        /// </summary>
        public GetSampleContainerSearchIdentity(long? sampleContainerID, long? sampleID, int? containerTypeID, string description, int? statusID, int? storageItemID, int? disposalMethodID, bool? isAllowEarlyDisposal, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            SampleContainerID = sampleContainerID;
            SampleID = sampleID;
            ContainerTypeID = containerTypeID;
            Description = description;
            StatusID = statusID;
            StorageItemID = storageItemID;
            DisposalMethodID = disposalMethodID;
            IsAllowEarlyDisposal= isAllowEarlyDisposal;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        public long? SampleContainerID { get; set; }
        public long? SampleID { get; set; }
        public int? ContainerTypeID { get; set; }
        public string Description { get; set; }
        public int? StatusID { get; set; }
        public int? StorageItemID { get; set; }
        public int? DisposalMethodID { get; set; }
        public bool? IsAllowEarlyDisposal { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// CurrentPage and PageSize are passed on unchanged. There is no range check here, so zero,
        /// negative or null values reach the stored procedure exactly as given.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}




namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the paged search command. Unlike the insert factory, it binds every criterion
    /// straight from the holder, nulls included, without switching to the overload that supplies no
    /// value.
    /// </summary>
    internal sealed class GetSampleContainerSearchSelectionFactory : ISelectionFactory<GetSampleContainerSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetSampleContainerSearchIdentity domainObject)
        {

           //The Order of code parameters must match the stored procedure parameters
           var cmd = db.GetStoredProcCommand("GetSampleContainerSearch");
           // A null criterion is handed over as the parameter value just as it is, so how an
           // absent filter behaves is decided inside the stored procedure.
           db.AddInParameter(cmd, "sampleContainerID", DbType.Int64, domainObject.SampleContainerID);
           db.AddInParameter(cmd, "sampleID", DbType.Int64, domainObject.SampleID);
           db.AddInParameter(cmd, "containerTypeID", DbType.Int32, domainObject.ContainerTypeID);
           db.AddInParameter(cmd, "description", DbType.String, domainObject.Description);
           db.AddInParameter(cmd, "statusID", DbType.Int32, domainObject.StatusID);
           db.AddInParameter(cmd, "storageItemID", DbType.Int32, domainObject.StorageItemID);
           db.AddInParameter(cmd, "disposalMethodID", DbType.Int32, domainObject.DisposalMethodID);
           db.AddInParameter(cmd, "isAllowEarlyDisposal", DbType.Boolean, domainObject.IsAllowEarlyDisposal);
           db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
           // The paging parameters are bound after all the filters, in the order currentPage,
           // pageSize, sortBy.
           db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
           db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
           db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
           return cmd;
        }

        /// <summary>
        /// The names here are camel-case: "sampleContainerID" returns "SampleContainerID", while
        /// the by-ID factory's "SampleContainerID" would throw. There is one case for each of the
        /// twelve parameters bound above.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sampleContainerID":
                    return "SampleContainerID";
                case "sampleID":
                    return "SampleID";
                case "containerTypeID":
                    return "ContainerTypeID";
                case "description":
                    return "Description";
                case "statusID":
                    return "StatusID";
                case "storageItemID":
                    return "StorageItemID";
                case "disposalMethodID":
                    return "DisposalMethodID";
                case "isAllowEarlyDisposal":
                    return "IsAllowEarlyDisposal";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[] {}), dbParameter);
            }
        }
    }
}







namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Row reader for the XML procedure's result. It reads the same columns as the by-ID reader
    /// plus ActionRequired. Because columns are looked up by name, the order of the reads does not
    /// matter.
    /// </summary>
    internal class ProcessManySampleContainerXMLFactory : IDomainObjectFactory<SampleContainer>
    {
        /// <summary>
        /// As in the other readers, the reader must already be on a row, and a missing column makes
        /// GetOrdinal throw before any later property is filled.
        /// </summary>
        public SampleContainer Construct(IDataReader reader)
        {
            var SampleContainer = new SampleContainer();

            //Ordinal variable used against each data field to improve performance.  This
            //avoids the field name to be looked up multiple times.
            int ordinal;

            ordinal = reader.GetOrdinal("SampleContainerID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.SampleContainerID = reader.GetInt64(ordinal);
            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.SampleID = reader.GetInt64(ordinal);
            ordinal = reader.GetOrdinal("ContainerTypeID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.ContainerTypeID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.Description = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.StatusID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("StorageItemID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.StorageItemID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("DisposalMethodID");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.DisposalMethodID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("IsAllowEarlyDisposal");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.IsAllowEarlyDisposal = reader.GetBoolean(ordinal);
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.CreatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.CreatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.LastUpdatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.LastUpdatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.Flags = reader.GetInt32(ordinal);
            // Only this reader reads ActionRequired, so objects from the other two readers leave
            // it unset. This reader fails in GetOrdinal if the procedure's result has no such
            // column.
            ordinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.ActionRequired = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("Qty");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.Qty = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("QtyUnit");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.QtyUnit = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("Capacity");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.Capacity = reader.GetDecimal(ordinal);
            ordinal = reader.GetOrdinal("CapacityUnit");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.CapacityUnit = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("DeliverTo");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.DeliverTo = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("SealNumber");
            if (!reader.IsDBNull(ordinal)) 
            	SampleContainer.SealNumber = reader.GetString(ordinal);

            return SampleContainer;
        }
    }
}




namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sends one caller-supplied XML string as the procedure's only input. The string is neither
    /// parsed nor checked here.
    /// </summary>
    internal sealed class ProcessManySampleContainerXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {

           //The Order of code parameters must match the stored procedure parameters
           var cmd = db.GetStoredProcCommand("ProcessManySampleContainerXML");
           // The string is bound as DbType.String with no size given, and a null itemXML is passed
           // on as it is.
           db.AddInParameter(cmd, "XML", DbType.String, itemXML);
           return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, this one makes the unknown name the exception's
                    // message rather than its ParamName, and it does not use the resource text.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}




namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the delete command for one container key. It uses the same single Int64 parameter,
    /// spelling and mapping as the by-ID selection factory.
    /// </summary>
    internal sealed class SampleContainerDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, long SampleContainerID)
        {

           //The Order of code parameters must match the stored procedure parameters
           var cmd = db.GetStoredProcCommand("DeleteSampleContainer");
           // The name starts with a capital S, which matches the only case its mapper accepts.
           db.AddInParameter(cmd, "SampleContainerID", DbType.Int64, SampleContainerID);
           return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "SampleContainerID":
                    return "SampleContainerID";
                default:
                    throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[] {}), dbParameter);
            }
        }
    }
}





namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the insert command from a SampleContainer and later copies the generated key back
    /// through SetNewID. The key is never sent as an input; it exists only as the output parameter.
    /// </summary>
    internal sealed class SampleContainerInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SampleContainer>
    {
        /// <summary>
        /// For most properties it chooses between two AddInParameter overloads: it registers the
        /// parameter without a value when the property is null and with the value otherwise. Five
        /// properties (IsAllowEarlyDisposal, Qty, QtyUnit, DeliverTo and SealNumber) are bound
        /// directly in every case.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, SampleContainer sampleContainer)
        {

            //The Order of code parameters must match the stored procedure parameters
            var cmd = db.GetStoredProcCommand("InsertSampleContainer");
            // Both branches register the parameter under the same name and type, so its position
            // in the parameter list stays the same whether or not a value exists.
            if (sampleContainer.SampleID == null)
                db.AddInParameter(cmd, "sampleID", DbType.Int64);
            else
                db.AddInParameter(cmd, "sampleID", DbType.Int64, sampleContainer.SampleID);
            if (sampleContainer.ContainerTypeID == null)
                db.AddInParameter(cmd, "containerTypeID", DbType.Int32);
            else
                db.AddInParameter(cmd, "containerTypeID", DbType.Int32, sampleContainer.ContainerTypeID);
            if (sampleContainer.Description == null)
                db.AddInParameter(cmd, "description", DbType.String);
            else
                db.AddInParameter(cmd, "description", DbType.String, sampleContainer.Description);
            if (sampleContainer.StatusID == null)
                db.AddInParameter(cmd, "statusID", DbType.Int32);
            else
                db.AddInParameter(cmd, "statusID", DbType.Int32, sampleContainer.StatusID);
            if (sampleContainer.StorageItemID == null)
                db.AddInParameter(cmd, "storageItemID", DbType.Int32);
            else
                db.AddInParameter(cmd, "storageItemID", DbType.Int32, sampleContainer.StorageItemID);
            if (sampleContainer.DisposalMethodID == null)
                db.AddInParameter(cmd, "disposalMethodID", DbType.Int32);
            else
                db.AddInParameter(cmd, "disposalMethodID", DbType.Int32, sampleContainer.DisposalMethodID);
            // This line has no null branch, so whatever IsAllowEarlyDisposal holds is passed as
            // the value.
            db.AddInParameter(cmd, "isAllowEarlyDisposal", DbType.Boolean, sampleContainer.IsAllowEarlyDisposal);
            if (sampleContainer.CreatedOn == null)
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, sampleContainer.CreatedOn);
            if (sampleContainer.CreatedBy == null)
                db.AddInParameter(cmd, "createdBy", DbType.String);
            else
                db.AddInParameter(cmd, "createdBy", DbType.String, sampleContainer.CreatedBy);
            if (sampleContainer.LastUpdatedOn == null)
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, sampleContainer.LastUpdatedOn);
            if (sampleContainer.LastUpdatedBy == null)
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, sampleContainer.LastUpdatedBy);
            if (sampleContainer.Flags == null)
                db.AddInParameter(cmd, "flags", DbType.Int32);
            else
                db.AddInParameter(cmd, "flags", DbType.Int32, sampleContainer.Flags);
            // Qty and QtyUnit are also passed straight through without the null branch.
            db.AddInParameter(cmd, "qty", DbType.Int32, sampleContainer.Qty);
            db.AddInParameter(cmd, "qtyUnit", DbType.Int32, sampleContainer.QtyUnit);
            if (sampleContainer.Capacity == null)
                db.AddInParameter(cmd, "capacity", DbType.Decimal);
            else
                db.AddInParameter(cmd, "capacity", DbType.Decimal, sampleContainer.Capacity);
            if (sampleContainer.CapacityUnit == null)
                db.AddInParameter(cmd, "capacityUnit", DbType.Int32);
            else
                db.AddInParameter(cmd, "capacityUnit", DbType.Int32, sampleContainer.CapacityUnit);
            // DeliverTo and SealNumber are bound directly as well, with no size given.
            db.AddInParameter(cmd, "deliverTo", DbType.String, sampleContainer.DeliverTo);
            db.AddInParameter(cmd, "sealNumber", DbType.String, sampleContainer.SealNumber);
            // The output parameter has size 8, the byte width of an Int64. It is added last, after
            // every input.
            db.AddOutParameter(cmd, "sampleContainerID", DbType.Int64, 8);

            return cmd;
        }

        /// <summary>
        /// Call this only after the command from ConstructInsertCommand has been executed; until
        /// then the output parameter holds no result.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SampleContainer sampleContainer)
        {
             // Unboxes the output parameter to long. If the value is DBNull or of another type,
             // the cast throws InvalidCastException and the entity's key is left unchanged.
             long id = (long) db.GetParameterValue(command, "SampleContainerID");
             // Writes the key onto the instance passed in, so the caller's object gains its key in
             // place and no new object is returned.
             sampleContainer.SampleContainerID = id;
        }

        /// <summary>
        /// Maps every input and output parameter of the insert to its property. Any unlisted name
        /// reaches the exception.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // For example, "capacityUnit" returns "CapacityUnit", while "SampleContainerID" with a
            // capital S is not listed and falls to the default branch.
            switch (dbParameter)
            {
                case "sampleContainerID":
                    return "SampleContainerID";
                case "sampleID":
                    return "SampleID";
                case "containerTypeID":
                    return "ContainerTypeID";
                case "description":
                    return "Description";
                case "statusID":
                    return "StatusID";
                case "storageItemID":
                    return "StorageItemID";
                case "disposalMethodID":
                    return "DisposalMethodID";
                case "isAllowEarlyDisposal":
                    return "IsAllowEarlyDisposal";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "flags":
                    return "Flags";
                case "qty":
                    return "Qty";
                case "qtyUnit":
                    return "QtyUnit";
                case "capacity":
                    return "Capacity";
                case "capacityUnit":
                    return "CapacityUnit";
                case "deliverTo":
                    return "DeliverTo";
                case "sealNumber":
                    return "SealNumber";
                default:
                    throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[] {}), dbParameter);
            }
        }
    }
}
