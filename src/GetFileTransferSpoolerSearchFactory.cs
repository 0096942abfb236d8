/*
 * Turns the current row of the search query's result set into a FileTransferSpooler. Column
 * positions for RCount and the twenty spooler columns are looked up by name, then every column
 * that is not database null is read with its typed getter into the property of the same name; null
 * columns leave the property untouched. The method reads whichever row the reader is on and never
 * advances it.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Text;
	using BraveNor.LIMS.DAL.BusinessEntities;

	/// <summary>
	/// Its column list and reads match the all-rows factory one for one. A column dropped from the
	/// search result set must also be dropped here, or GetOrdinal will throw for a name that is
	/// gone.
	/// </summary>
	internal class GetFileTransferSpoolerSearchFactory : IDomainObjectFactory<FileTransferSpooler>
	{
        #region IDomainObjectFactory<FileTransferSpooler> Members

        public FileTransferSpooler Construct(System.Data.IDataReader reader)
        {
            FileTransferSpooler fileTransferSpooler = new FileTransferSpooler();

            // All the lookups come first and all of them must succeed: one missing column name
            // throws from GetOrdinal before the object receives any value, so a half-filled object
            // is never returned.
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

            // RCount is read into the entity like any other column; unlike the by-ID factory, this
            // one needs it to be present.
            if (!reader.IsDBNull(rCountOrdinal))
            {
                fileTransferSpooler.RCount = reader.GetInt32(rCountOrdinal);
            }

            // The pattern below is fixed: a null test, then the getter that matches the column
            // type. Dropping the null test would throw on empty values, and using the wrong
            // getter, say GetInt32 on a text column, would throw on every row.
            if (!reader.IsDBNull(belongsToOrdinal))
            {
                fileTransferSpooler.BelongsTo = reader.GetString(belongsToOrdinal);
            }


            if (!reader.IsDBNull(createdByOrdinal))
            {
                fileTransferSpooler.CreatedBy = reader.GetString(createdByOrdinal);
            }


            // Date columns must arrive as date-time values for GetDateTime.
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


            // The key column is treated like any other and is read only when it is not null.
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


            // SentStatus, like TransmissionTypeFlag further down, is copied as a plain integer
            // with no decoding in this factory.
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


            // Each call returns a fresh object, so entities from different rows never share state.
            return fileTransferSpooler;
        }

        #endregion IDomainObjectFactory<FileTransferSpooler> Members



    }


}
