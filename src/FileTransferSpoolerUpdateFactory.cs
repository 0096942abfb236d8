/*
 * Turns a FileTransferSpooler entity into a call to the UpdateFileTransferSpooler stored
 * procedure, sending every property as an input parameter, the record ID included. The
 * repository's Save uses this factory both to build the command and, when a SqlException is
 * caught, as the mapper that turns a parameter name from a validation error into an entity
 * property name. Unlike the insert factory, there is no output parameter and no step after
 * execution, and the class is not sealed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class FileTransferSpoolerUpdateFactory : IUpdateFactory<FileTransferSpooler>, IDbToBusinessEntityNameMapper
	{
		#region IUpdateFactory Members

		/// <summary>
		/// Null properties use the AddInParameter overload without a value, so the procedure is
		/// still given that parameter name, while set properties are passed with their value. Names
		/// are added alphabetically, mirroring the mapper below.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, FileTransferSpooler fileTransferSpooler)
		{
			// GetStoredProcCommand only prepares the command; nothing reaches the database until
			// the caller executes it.
			DbCommand updateCommand = db.GetStoredProcCommand("UpdateFileTransferSpooler");

			if(null == fileTransferSpooler.BelongsTo)
				db.AddInParameter(updateCommand, "belongsTo", System.Data.DbType.String);
			else
				db.AddInParameter(updateCommand, "belongsTo", System.Data.DbType.String, fileTransferSpooler.BelongsTo);
			if(null == fileTransferSpooler.CreatedBy)
				db.AddInParameter(updateCommand, "createdBy", System.Data.DbType.String);
			else
				db.AddInParameter(updateCommand, "createdBy", System.Data.DbType.String, fileTransferSpooler.CreatedBy);
			if(null == fileTransferSpooler.CreatedOn)
				db.AddInParameter(updateCommand, "createdOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(updateCommand, "createdOn", System.Data.DbType.DateTime, fileTransferSpooler.CreatedOn);
			if(null == fileTransferSpooler.Destination)
				db.AddInParameter(updateCommand, "destination", System.Data.DbType.String);
			else
				db.AddInParameter(updateCommand, "destination", System.Data.DbType.String, fileTransferSpooler.Destination);
			if(null == fileTransferSpooler.DigitalCertificate)
				db.AddInParameter(updateCommand, "digitalCertificate", System.Data.DbType.String);
			else
				db.AddInParameter(updateCommand, "digitalCertificate", System.Data.DbType.String, fileTransferSpooler.DigitalCertificate);
			// Here the ID is an input taken from the entity, not the output parameter the insert
			// declares. The entity's current ID, for example one set by the insert factory's
			// SetNewID, is sent as given.
			db.AddInParameter(updateCommand, "fileTransferSpoolerID", System.Data.DbType.Int32, fileTransferSpooler.FileTransferSpoolerID);
			if(null == fileTransferSpooler.Flags)
				db.AddInParameter(updateCommand, "flags", System.Data.DbType.Int32);
			else
				db.AddInParameter(updateCommand, "flags", System.Data.DbType.Int32, fileTransferSpooler.Flags);
			if(null == fileTransferSpooler.LastUpdatedBy)
				db.AddInParameter(updateCommand, "lastUpdatedBy", System.Data.DbType.String);
			else
				db.AddInParameter(updateCommand, "lastUpdatedBy", System.Data.DbType.String, fileTransferSpooler.LastUpdatedBy);
			if(null == fileTransferSpooler.LastUpdatedOn)
				db.AddInParameter(updateCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(updateCommand, "lastUpdatedOn", System.Data.DbType.DateTime, fileTransferSpooler.LastUpdatedOn);
            // LocationID, and TransmissionTypeFlag further down, skip the null test and are always
            // sent with their current value.
            db.AddInParameter(updateCommand, "locationID", System.Data.DbType.Int32, fileTransferSpooler.LocationID);
			if(null == fileTransferSpooler.NoOfTry)
				db.AddInParameter(updateCommand, "noOfTry", System.Data.DbType.Int32);
			else
				db.AddInParameter(updateCommand, "noOfTry", System.Data.DbType.Int32, fileTransferSpooler.NoOfTry);
			if(null == fileTransferSpooler.Password)
				db.AddInParameter(updateCommand, "password", System.Data.DbType.String);
			else
				db.AddInParameter(updateCommand, "password", System.Data.DbType.String, fileTransferSpooler.Password);
			if(null == fileTransferSpooler.ResponseMessage)
				db.AddInParameter(updateCommand, "responseMessage", System.Data.DbType.String);
			else
				db.AddInParameter(updateCommand, "responseMessage", System.Data.DbType.String, fileTransferSpooler.ResponseMessage);
			if(null == fileTransferSpooler.SentBy)
				db.AddInParameter(updateCommand, "sentBy", System.Data.DbType.String);
			else
				db.AddInParameter(updateCommand, "sentBy", System.Data.DbType.String, fileTransferSpooler.SentBy);
			if(null == fileTransferSpooler.SentOn)
				db.AddInParameter(updateCommand, "sentOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(updateCommand, "sentOn", System.Data.DbType.DateTime, fileTransferSpooler.SentOn);
			if(null == fileTransferSpooler.SentStatus)
				db.AddInParameter(updateCommand, "sentStatus", System.Data.DbType.Int32);
			else
				db.AddInParameter(updateCommand, "sentStatus", System.Data.DbType.Int32, fileTransferSpooler.SentStatus);
			if(null == fileTransferSpooler.SourceFileName)
				db.AddInParameter(updateCommand, "sourceFileName", System.Data.DbType.String);
			else
				db.AddInParameter(updateCommand, "sourceFileName", System.Data.DbType.String, fileTransferSpooler.SourceFileName);
			if(null == fileTransferSpooler.SourceFilePath)
				db.AddInParameter(updateCommand, "sourceFilePath", System.Data.DbType.String);
			else
				db.AddInParameter(updateCommand, "sourceFilePath", System.Data.DbType.String, fileTransferSpooler.SourceFilePath);
            // Sent without a null test, like LocationID.
            db.AddInParameter(updateCommand, "transmissionTypeFlag", System.Data.DbType.Int32, fileTransferSpooler.TransmissionTypeFlag);
			if(null == fileTransferSpooler.UserName)
				db.AddInParameter(updateCommand, "userName", System.Data.DbType.String);
			else
				db.AddInParameter(updateCommand, "userName", System.Data.DbType.String, fileTransferSpooler.UserName);

			// The command is returned unexecuted; running it is left to the caller.
			return updateCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Receives the text before the first colon of a SQL validation error message. For example,
		/// "noOfTry" maps to "NoOfTry", which becomes the property named in
		/// RepositoryValidationException.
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
				// The ID is listed here as well, because the update sends it as a parameter.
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
				default:
					// Names outside this list throw ArgumentException, with the unformatted
					// resource message and the name as paramName. Raised inside the repository's
					// handler, it reaches the caller instead of a validation exception.
					throw new ArgumentException(
						string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
			}
		}
		#endregion
	}
}
