/*
 * Turns the current row of the by-ID query's result set into a FileTransferSpooler. It looks up
 * twenty column positions by name, then copies each column that is not database null with the
 * getter for its type, leaving null columns at the new object's starting values. The reader must
 * already sit on a row, because this method never moves it.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Text;
	using BraveNor.LIMS.DAL.BusinessEntities;

	/// <summary>
	/// Uses the same mapping as the all-rows and search factories, except that RCount is neither
	/// looked up nor read. This factory therefore also works on a result set without that column,
	/// while those factories would throw on it.
	/// </summary>
	internal sealed class GetFileTransferSpoolerByFileTransferSpoolerIDFactory : IDomainObjectFactory<FileTransferSpooler>
	{
        #region IDomainObjectFactory<FileTransferSpooler> Members

        public FileTransferSpooler Construct(System.Data.IDataReader reader)
        {
            FileTransferSpooler fileTransferSpooler = new FileTransferSpooler();

            // All twenty names must be present in the result set, because GetOrdinal throws for a
            // missing one before any property is set. Extra columns in the row are ignored.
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

            // Each block tests for database null first, because a typed getter on a null value
            // throws; without the test, rows where a nullable column is empty would fail.
            if (!reader.IsDBNull(belongsToOrdinal))
            {
                fileTransferSpooler.BelongsTo = reader.GetString(belongsToOrdinal);
            }


            if (!reader.IsDBNull(createdByOrdinal))
            {
                fileTransferSpooler.CreatedBy = reader.GetString(createdByOrdinal);
            }


            // GetDateTime requires the column to come back as a date-time type, so a text column
            // would fail here.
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


            // A null key is left unset rather than given a value by this code, so the returned
            // object keeps whatever FileTransferSpoolerID its constructor gives it.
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


            // The integer columns from here on, such as LocationID and NoOfTry, need an int-typed
            // column for GetInt32; a wider or narrower numeric type in the result set would make
            // the read fail.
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


            // One new object is created per call and is never shared between rows.
            return fileTransferSpooler;
        }

        #endregion IDomainObjectFactory<FileTransferSpooler> Members

    }
}
