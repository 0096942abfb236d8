/*
 * Carries the criteria for a file transfer spooler search and turns them into a call to the
 * GetFileTransferSpoolerSearch stored procedure. The identity class is a plain holder filled
 * through its constructor, and the selection factory copies each of its twenty filter properties
 * and three paging properties into an input parameter of the same camel-case name. Every parameter
 * is added on every call, whether or not its value is null, so the procedure always receives the
 * full set. The name mapper turns the filter parameter names back into property names for error
 * reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A mutable criteria object: every property has a public setter, so values given to the
    /// constructor can be changed before the selection factory reads them.
    /// </summary>
    internal class GetFileTransferSpoolerSearchIdentity
    {
        /// <summary>
        /// Arguments are assigned to the properties of the same name. Because many neighbouring
        /// parameters share a type, positional callers must keep the order exactly; for example,
        /// swapping sourceFileName and sourceFilePath would still compile but would put each value
        /// into the other's parameter.
        /// </summary>
        public GetFileTransferSpoolerSearchIdentity(
            string belongsTo,
            string createdBy,
            DateTime? createdOn,
            string destination,
            string digitalCertificate,
            int? fileTransferSpoolerID,
            int? flags,
            string lastUpdatedBy,
            DateTime? lastUpdatedOn,
            int? locationID,
            int? noOfTry,
            string password,
            string responseMessage,
            string sentBy,
            DateTime? sentOn,
            int? sentStatus,
            string sourceFileName,
            string sourceFilePath,
            int? transmissionTypeFlag,
            string userName,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            this.BelongsTo = belongsTo;
            this.CreatedBy = createdBy;
            this.CreatedOn = createdOn;
            this.Destination = destination;
            this.DigitalCertificate = digitalCertificate;
            this.FileTransferSpoolerID = fileTransferSpoolerID;
            this.Flags = flags;
            this.LastUpdatedBy = lastUpdatedBy;
            this.LastUpdatedOn = lastUpdatedOn;
            this.LocationID = locationID;
            this.NoOfTry = noOfTry;
            this.Password = password;
            this.ResponseMessage = responseMessage;
            this.SentBy = sentBy;
            this.SentOn = sentOn;
            this.SentStatus = sentStatus;
            this.SourceFileName = sourceFileName;
            this.SourceFilePath = sourceFilePath;
            this.TransmissionTypeFlag = transmissionTypeFlag;
            this.UserName = userName;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }


		/// <summary>
		/// A null string here still produces a parameter on the command, only with no value.
		/// </summary>
		public String BelongsTo { get; set; }

		public String CreatedBy { get; set; }

		/// <summary>
		/// Nullable dates and integers are boxed as they are, so an empty one reaches the command
		/// as a null value.
		/// </summary>
		public DateTime? CreatedOn { get; set; }

		public String Destination { get; set; }

		public String DigitalCertificate { get; set; }

		public int? FileTransferSpoolerID { get; set; }

		public int? Flags { get; set; }

		public String LastUpdatedBy { get; set; }

		public DateTime? LastUpdatedOn { get; set; }

		public int? LocationID { get; set; }

		public int? NoOfTry { get; set; }

		public String Password { get; set; }

		public String ResponseMessage { get; set; }

		public String SentBy { get; set; }

		public DateTime? SentOn { get; set; }

		public int? SentStatus { get; set; }

		public String SourceFileName { get; set; }

		public String SourceFilePath { get; set; }

		public int? TransmissionTypeFlag { get; set; }

		public String UserName { get; set; }

        #region SearchFilesCriteria Members

        /// <summary>
        /// The paging values travel with the filters but have no case in the name mapper, so an
        /// error naming currentPage, pageSize or sortBy makes the mapper throw.
        /// </summary>
        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    #endregion SearchFilesCriteria Members

    }

    /// <summary>
    /// Takes its parameters straight from the identity object, and no value is checked or changed
    /// here.
    /// </summary>
    internal sealed class GetFileTransferSpoolerSearchSelectionFactory : ISelectionFactory<GetFileTransferSpoolerSearchIdentity>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory<GetFileTransferSpoolerSearchIdentity> Members

        /// <summary>
        /// The identity must not be null: every property is read from it, so a null argument throws
        /// on the first read.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetFileTransferSpoolerSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetFileTransferSpoolerSearch");

            // The twenty filter parameters come first, then the three paging values, twenty-three
            // in all. The filter names here must match the mapper's cases for validation errors to
            // map to properties.
            db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(dbCommand, "createdBy", DbType.String, domainObject.CreatedBy);
            db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, domainObject.CreatedOn);
            db.AddInParameter(dbCommand, "destination", DbType.String, domainObject.Destination);
            db.AddInParameter(dbCommand, "digitalCertificate", DbType.String, domainObject.DigitalCertificate);
            db.AddInParameter(dbCommand, "fileTransferSpoolerID", DbType.Int32, domainObject.FileTransferSpoolerID);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
            db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "noOfTry", DbType.Int32, domainObject.NoOfTry);
            db.AddInParameter(dbCommand, "password", DbType.String, domainObject.Password);
            db.AddInParameter(dbCommand, "responseMessage", DbType.String, domainObject.ResponseMessage);
            db.AddInParameter(dbCommand, "sentBy", DbType.String, domainObject.SentBy);
            db.AddInParameter(dbCommand, "sentOn", DbType.DateTime, domainObject.SentOn);
            db.AddInParameter(dbCommand, "sentStatus", DbType.Int32, domainObject.SentStatus);
            db.AddInParameter(dbCommand, "sourceFileName", DbType.String, domainObject.SourceFileName);
            db.AddInParameter(dbCommand, "sourceFilePath", DbType.String, domainObject.SourceFilePath);
            db.AddInParameter(dbCommand, "transmissionTypeFlag", DbType.Int32, domainObject.TransmissionTypeFlag);
            db.AddInParameter(dbCommand, "userName", DbType.String, domainObject.UserName);
            // Paging values, like the filters, are passed as given, and no default page or page
            // size is filled in here.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;

        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Knows the twenty filter names and turns each into its Pascal-case property name; for
        /// example, "sentOn" becomes "SentOn".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "belongsTo":
                    return "BelongsTo";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                case "destination":
                    return "Destination";

                case "digitalCertificate":
                    return "DigitalCertificate";

                case "fileTransferSpoolerID":
                    return "FileTransferSpoolerID";

                case "flags":
                    return "Flags";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "locationID":
                    return "LocationID";

                case "noOfTry":
                    return "NoOfTry";

                case "password":
                    return "Password";

                case "responseMessage":
                    return "ResponseMessage";

                case "sentBy":
                    return "SentBy";

                case "sentOn":
                    return "SentOn";

                case "sentStatus":
                    return "SentStatus";

                case "sourceFileName":
                    return "SourceFileName";

                case "sourceFilePath":
                    return "SourceFilePath";

                case "transmissionTypeFlag":
                    return "TransmissionTypeFlag";

                case "userName":
                    return "UserName";

                // Anything else, including the three paging names, throws ArgumentException with
                // the shared resource message and the rejected name as its parameter name.
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName,
                        new object[] { }), dbParameter);
            }
        }
        #endregion

    }

}
