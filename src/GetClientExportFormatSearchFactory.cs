/*
 * Holds two types for searching client export formats. GetClientExportFormatSearchFactory turns
 * the current reader row of a search result into a ClientExportFormat, reading an RCount column
 * along with the entity's own columns. GetClientExportFormatSearchIdentity bundles the nine
 * search, paging and sort values into one object that a generic selection factory can take as its
 * single identity argument.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetClientExportFormatSearchFactory : IDomainObjectFactory<ClientExportFormat>
    {
        #region IDomainObjectFactory<ClientExportFormat> Member

        /// <summary>
        /// Reads only the current row and needs every named column, RCount included, to be present;
        /// GetOrdinal throws IndexOutOfRangeException for any that is missing, while a null value
        /// simply leaves the property unset.
        /// </summary>
        public ClientExportFormat Construct(IDataReader reader)
        {
            ClientExportFormat _returnClientExportFormat = new ClientExportFormat();

            // RCount is read into the entity along with the ordinary columns, so the search
            // procedure's result must carry it on every row, since GetOrdinal is called on each
            // call.
            int _rCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(_rCount))
            {
                _returnClientExportFormat.RCount = reader.GetInt32(_rCount);
            }
            int _active = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(_active))
            {
                _returnClientExportFormat.Active = reader.GetBoolean(_active);
            }
            int _clientExportFormatID = reader.GetOrdinal("ClientExportFormatID");
            if (!reader.IsDBNull(_clientExportFormatID))
            {
                _returnClientExportFormat.ClientExportFormatID = reader.GetInt32(_clientExportFormatID);
            }
            int _clientID = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(_clientID))
            {
                _returnClientExportFormat.ClientID = reader.GetInt32(_clientID);
            }
            int _createdBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(_createdBy))
            {
                _returnClientExportFormat.CreatedBy = reader.GetString(_createdBy);
            }
            int _createdOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(_createdOn))
            {
                _returnClientExportFormat.CreatedOn = reader.GetDateTime(_createdOn);
            }
            int _description = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(_description))
            {
                _returnClientExportFormat.Description = reader.GetString(_description);
            }
            // ExportFileType is read as text, while TransmissionTypeFlag further down is an
            // integer; GetString and GetInt32 do no conversion, so each column type must match.
            int _exportFileType = reader.GetOrdinal("ExportFileType");
            if (!reader.IsDBNull(_exportFileType))
            {
                _returnClientExportFormat.ExportFileType = reader.GetString(_exportFileType);
            }
            int _flags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(_flags))
            {
                _returnClientExportFormat.Flags = reader.GetInt32(_flags);
            }
            int _lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(_lastUpdatedBy))
            {
                _returnClientExportFormat.LastUpdatedBy = reader.GetString(_lastUpdatedBy);
            }
            int _lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(_lastUpdatedOn))
            {
                _returnClientExportFormat.LastUpdatedOn = reader.GetDateTime(_lastUpdatedOn);
            }
            int _locationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(_locationID))
            {
                _returnClientExportFormat.LocationID = reader.GetInt32(_locationID);
            }
            int _outputPath = reader.GetOrdinal("OutputPath");
            if (!reader.IsDBNull(_outputPath))
            {
                _returnClientExportFormat.OutputPath = reader.GetString(_outputPath);
            }
            int _templatePath = reader.GetOrdinal("TemplatePath");
            if (!reader.IsDBNull(_templatePath))
            {
                _returnClientExportFormat.TemplatePath = reader.GetString(_templatePath);
            }
            int _templateName = reader.GetOrdinal("TemplateName");
            if (!reader.IsDBNull(_templateName))
            {
                _returnClientExportFormat.TemplateName = reader.GetString(_templateName);
            }
            int _transmissionTypeFlag = reader.GetOrdinal("TransmissionTypeFlag");
            if (!reader.IsDBNull(_transmissionTypeFlag))
            {
                _returnClientExportFormat.TransmissionTypeFlag = reader.GetInt32(_transmissionTypeFlag);
            }

            // A fresh entity per row; fields whose column was null keep the entity's default
            // values.
            return _returnClientExportFormat;
        }

        #endregion
    }


    /// <summary>
    /// Carries search criteria as one value; it has no behaviour, and every property can be changed
    /// after construction.
    /// </summary>
    internal class GetClientExportFormatSearchIdentity
    {
        /// <summary>
        /// The nullable parameters let a caller leave any criterion unset; the constructor stores
        /// each value as given, nulls included, without validation.
        /// </summary>
        public GetClientExportFormatSearchIdentity(int? clientExortFormatID,
                                            int? locationID,
                                            int? clientID,
                                            int? transmissionTypeFlag,
                                            string exportFileType,
                                            bool? active,
                                            int? currentPage,
                                            int? pageSize,
                                            string sortBy) 
        {
            // Named arguments must use the parameter names as declared, clientExortFormatID
            // included, not the property names.
            this.ClientExportFormatID = clientExortFormatID;
            this.LocationID = locationID;
            this.ClientID = clientID;
            this.TransmissionTypeFlag = transmissionTypeFlag;
            this.ExportFileType = exportFileType;
            this.Active = active;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        #region Properties

        /// <summary>
        /// Auto-properties with public setters; the nullable types keep null distinct from zero or
        /// false, so a page number of 0 and an unset page remain different values.
        /// </summary>
        public int? ClientExportFormatID { get; set;}
        public int? LocationID { get; set;}
        public int? ClientID { get; set;}
        public int? TransmissionTypeFlag { get; set;}
        public string ExportFileType { get; set;}
        public bool? Active { get; set;}
        public int? CurrentPage { get; set;}
        public int? PageSize { get; set;}
        public string SortBy { get; set;}
        #endregion
    }
}
