/*
 * Turns the current row of a data reader into a FileTransferSpooler for the all-rows query. Column
 * positions are looked up by name first, then each column that is not database null is copied into
 * the matching property with the getter for its type; null columns leave the property at whatever
 * the new object starts with. The reader must already be positioned on a row, since Construct
 * never advances it.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Text;
	using BraveNor.LIMS.DAL.BusinessEntities;

	/// <summary>
	/// Reads the same columns as the search factory, including RCount, and differs from the by-ID
	/// factory only in that column.
	/// </summary>
	internal class GetAllFromFileTransferSpoolerFactory : IDomainObjectFactory<FileTransferSpooler>
	{
        #region IDomainObjectFactory<FileTransferSpooler> Members

        public FileTransferSpooler Construct(System.Data.IDataReader reader)
        {
            FileTransferSpooler fileTransferSpooler = new FileTransferSpooler();

            // Every column named here must exist in the result set, even when its value is null,
            // because a missing name makes GetOrdinal throw before any property is set. Looking
            // the positions up once keeps the copies below to positional reads.
            int rCountOrdinal = reader.GetOrdinal("RCount");
            int belongsToOrdinal = reader.GetOrdinal("BelongsTo");
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            int destinationOrdinal = reader.GetOrdinal("Destination");
            int digitalCertificateOrdinal = reader.GetOrdinal("DigitalCertificate");
            int fileTransferSpoolerIDOrdinal = reader.GetOrdinal("FileTransferSpoolerID");
            int flagsOrdinal = reader.GetOrdinal("Flags");
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            int noOfTryOrdinal = reader.GetOrdinal("NoOfTry");
            int passwordOrdinal = reader.GetOrdinal("Password");
            int responseMessageOrdinal = reader.GetOrdinal("ResponseMessage");
            int sentByOrdinal = reader.GetOrdinal("SentBy");
            int sentOnOrdinal = reader.GetOrdinal("SentOn");
            int sentStatusOrdinal = reader.GetOrdinal("SentStatus");
            int sourceFileNameOrdinal = reader.GetOrdinal("SourceFileName");
            int sourceFilePathOrdinal = reader.GetOrdinal("SourceFilePath");
            int transmissionTypeFlagOrdinal = reader.GetOrdinal("TransmissionTypeFlag");
            int userNameOrdinal = reader.GetOrdinal("UserName");

            // RCount comes first here; the by-ID result set does not carry it.
            if (!reader.IsDBNull(rCountOrdinal))
            {
                fileTransferSpooler.RCount = reader.GetInt32(rCountOrdinal);
            }

            // Each block below follows one rule: test for database null, then call the typed
            // getter. The getter must match the column's type, so a column that changed, for
            // example, from int to bigint would fail in GetInt32.
            if (!reader.IsDBNull(belongsToOrdinal))
            {
                fileTransferSpooler.BelongsTo = reader.GetString(belongsToOrdinal);
            }


            if (!reader.IsDBNull(createdByOrdinal))
            {
                fileTransferSpooler.CreatedBy = reader.GetString(createdByOrdinal);
            }


            // Date columns are read with GetDateTime, so they must come back as a date-time type
            // and not as text.
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                fileTransferSpooler.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }


            if (!reader.IsDBNull(destinationOrdinal))
            {
                fileTransferSpooler.Destination = reader.GetString(destinationOrdinal);
            }


            if (!reader.IsDBNull(digitalCertificateOrdinal))
            {
                fileTransferSpooler.DigitalCertificate = reader.GetString(digitalCertificateOrdinal);
            }


            // The key is copied only when present, so a row with a null key leaves
            // FileTransferSpoolerID at the new object's starting value.
            if (!reader.IsDBNull(fileTransferSpoolerIDOrdinal))
            {
                fileTransferSpooler.FileTransferSpoolerID = reader.GetInt32(fileTransferSpoolerIDOrdinal);
            }


            if (!reader.IsDBNull(flagsOrdinal))
            {
                fileTransferSpooler.Flags = reader.GetInt32(flagsOrdinal);
            }


            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                fileTransferSpooler.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }


            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                fileTransferSpooler.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }


            if (!reader.IsDBNull(locationIDOrdinal))
            {
                fileTransferSpooler.LocationID = reader.GetInt32(locationIDOrdinal);
            }


            if (!reader.IsDBNull(noOfTryOrdinal))
            {
                fileTransferSpooler.NoOfTry = reader.GetInt32(noOfTryOrdinal);
            }


            if (!reader.IsDBNull(passwordOrdinal))
            {
                fileTransferSpooler.Password = reader.GetString(passwordOrdinal);
            }


            if (!reader.IsDBNull(responseMessageOrdinal))
            {
                fileTransferSpooler.ResponseMessage = reader.GetString(responseMessageOrdinal);
            }


            if (!reader.IsDBNull(sentByOrdinal))
            {
                fileTransferSpooler.SentBy = reader.GetString(sentByOrdinal);
            }


            if (!reader.IsDBNull(sentOnOrdinal))
            {
                fileTransferSpooler.SentOn = reader.GetDateTime(sentOnOrdinal);
            }


            if (!reader.IsDBNull(sentStatusOrdinal))
            {
                // SentStatus and TransmissionTypeFlag arrive as plain integers, and this factory
                // gives them no further meaning.
                fileTransferSpooler.SentStatus = reader.GetInt32(sentStatusOrdinal);
            }


            if (!reader.IsDBNull(sourceFileNameOrdinal))
            {
                fileTransferSpooler.SourceFileName = reader.GetString(sourceFileNameOrdinal);
            }


            if (!reader.IsDBNull(sourceFilePathOrdinal))
            {
                fileTransferSpooler.SourceFilePath = reader.GetString(sourceFilePathOrdinal);
            }


            if (!reader.IsDBNull(transmissionTypeFlagOrdinal))
            {
                fileTransferSpooler.TransmissionTypeFlag = reader.GetInt32(transmissionTypeFlagOrdinal);
            }


            if (!reader.IsDBNull(userNameOrdinal))
            {
                fileTransferSpooler.UserName = reader.GetString(userNameOrdinal);
            }


            // A new object is created on every call, so results from separate rows never share an
            // instance.
            return fileTransferSpooler;
        }

        #endregion IDomainObjectFactory<FileTransferSpooler> Members



    }
}
