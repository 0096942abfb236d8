/*
 * Turns a FileTransferSpooler entity into a call to the InsertFileTransferSpooler stored
 * procedure, then copies the ID the procedure hands back onto the entity. ConstructInsertCommand
 * builds the command with one parameter per property. Once that command has been executed,
 * SetNewID reads the output parameter from the same command object. The name mapper lets the
 * repository translate a parameter name found in a SQL validation error message into the matching
 * entity property name.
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
    internal sealed class FileTransferSpoolerInsertFactory : IInsertFactory<FileTransferSpooler>, IDbToBusinessEntityNameMapper
	{
		#region IInsertFactory Members

        /// <summary>
        /// Each nullable property is tested first. A null value goes through the AddInParameter
        /// overload that takes no value, so the parameter is still declared for the procedure,
        /// while a set value is passed with it. Parameters are added in alphabetical order of name,
        /// the same order the mapper below lists them.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, FileTransferSpooler fileTransferSpooler)
		{
			DbCommand insertCommand = db.GetStoredProcCommand("InsertFileTransferSpooler");

			if(null == fileTransferSpooler.BelongsTo)
				db.AddInParameter(insertCommand, "belongsTo", System.Data.DbType.String);
			else
				db.AddInParameter(insertCommand, "belongsTo", System.Data.DbType.String, fileTransferSpooler.BelongsTo);
			if(null == fileTransferSpooler.CreatedBy)
				db.AddInParameter(insertCommand, "createdBy", System.Data.DbType.String);
			else
				db.AddInParameter(insertCommand, "createdBy", System.Data.DbType.String, fileTransferSpooler.CreatedBy);
			if(null == fileTransferSpooler.CreatedOn)
				db.AddInParameter(insertCommand, "createdOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(insertCommand, "createdOn", System.Data.DbType.DateTime, fileTransferSpooler.CreatedOn);
			if(null == fileTransferSpooler.Destination)
				db.AddInParameter(insertCommand, "destination", System.Data.DbType.String);
			else
				db.AddInParameter(insertCommand, "destination", System.Data.DbType.String, fileTransferSpooler.Destination);
			if(null == fileTransferSpooler.DigitalCertificate)
				db.AddInParameter(insertCommand, "digitalCertificate", System.Data.DbType.String);
			else
				db.AddInParameter(insertCommand, "digitalCertificate", System.Data.DbType.String, fileTransferSpooler.DigitalCertificate);
			// The ID is declared as an output parameter rather than an input, and SetNewID later
			// reads it back by this same name.
			db.AddOutParameter(insertCommand, "fileTransferSpoolerID", System.Data.DbType.Int32, fileTransferSpooler.FileTransferSpoolerID);
			if(null == fileTransferSpooler.Flags)
				db.AddInParameter(insertCommand, "flags", System.Data.DbType.Int32);
			else
				db.AddInParameter(insertCommand, "flags", System.Data.DbType.Int32, fileTransferSpooler.Flags);
			if(null == fileTransferSpooler.LastUpdatedBy)
				db.AddInParameter(insertCommand, "lastUpdatedBy", System.Data.DbType.String);
			else
				db.AddInParameter(insertCommand, "lastUpdatedBy", System.Data.DbType.String, fileTransferSpooler.LastUpdatedBy);
			if(null == fileTransferSpooler.LastUpdatedOn)
				db.AddInParameter(insertCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(insertCommand, "lastUpdatedOn", System.Data.DbType.DateTime, fileTransferSpooler.LastUpdatedOn);
            // LocationID is added without a null test, so its current value is always sent as
            // given.
            db.AddInParameter(insertCommand, "locationID", System.Data.DbType.Int32, fileTransferSpooler.LocationID);
			if(null == fileTransferSpooler.NoOfTry)
				db.AddInParameter(insertCommand, "noOfTry", System.Data.DbType.Int32);
			else
				db.AddInParameter(insertCommand, "noOfTry", System.Data.DbType.Int32, fileTransferSpooler.NoOfTry);
			if(null == fileTransferSpooler.Password)
				db.AddInParameter(insertCommand, "password", System.Data.DbType.String);
			else
				db.AddInParameter(insertCommand, "password", System.Data.DbType.String, fileTransferSpooler.Password);
			if(null == fileTransferSpooler.ResponseMessage)
				db.AddInParameter(insertCommand, "responseMessage", System.Data.DbType.String);
			else
				db.AddInParameter(insertCommand, "responseMessage", System.Data.DbType.String, fileTransferSpooler.ResponseMessage);
			if(null == fileTransferSpooler.SentBy)
				db.AddInParameter(insertCommand, "sentBy", System.Data.DbType.String);
			else
				db.AddInParameter(insertCommand, "sentBy", System.Data.DbType.String, fileTransferSpooler.SentBy);
			if(null == fileTransferSpooler.SentOn)
				db.AddInParameter(insertCommand, "sentOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(insertCommand, "sentOn", System.Data.DbType.DateTime, fileTransferSpooler.SentOn);
			if(null == fileTransferSpooler.SentStatus)
				db.AddInParameter(insertCommand, "sentStatus", System.Data.DbType.Int32);
			else
				db.AddInParameter(insertCommand, "sentStatus", System.Data.DbType.Int32, fileTransferSpooler.SentStatus);
			if(null == fileTransferSpooler.SourceFileName)
				db.AddInParameter(insertCommand, "sourceFileName", System.Data.DbType.String);
			else
				db.AddInParameter(insertCommand, "sourceFileName", System.Data.DbType.String, fileTransferSpooler.SourceFileName);
			if(null == fileTransferSpooler.SourceFilePath)
				db.AddInParameter(insertCommand, "sourceFilePath", System.Data.DbType.String);
			else
				db.AddInParameter(insertCommand, "sourceFilePath", System.Data.DbType.String, fileTransferSpooler.SourceFilePath);
            // Like LocationID, this is sent without a null test.
            db.AddInParameter(insertCommand, "transmissionTypeFlag", System.Data.DbType.Int32, fileTransferSpooler.TransmissionTypeFlag);
			if(null == fileTransferSpooler.UserName)
				db.AddInParameter(insertCommand, "userName", System.Data.DbType.String);
			else
				db.AddInParameter(insertCommand, "userName", System.Data.DbType.String, fileTransferSpooler.UserName);

			return insertCommand;
		}

        /// <summary>
        /// Call this only after the command from ConstructInsertCommand has run, because output
        /// parameter values are filled in by execution. The unboxing cast throws
        /// InvalidCastException if the parameter still holds DBNull.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, FileTransferSpooler fileTransferSpooler)
		{
			int fileTransferSpoolerID = (int) db.GetParameterValue(command, "fileTransferSpoolerID");
			// Writes the new ID back onto the caller's entity, so a later Save, which sends
			// FileTransferSpoolerID to the update procedure, carries this value.
			fileTransferSpooler.FileTransferSpoolerID = fileTransferSpoolerID;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Called from the repository's SQL error handling with the text before the first colon of
		/// a validation error message. For example, a message starting with "sentOn:" yields
		/// "SentOn", the property named in RepositoryValidationException.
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
				default:
					// An unrecognised name throws ArgumentException. The format string gets no
					// arguments, so the message is the resource text as is, and the offending name
					// is carried as the exception's paramName.
					throw new ArgumentException(
						string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
			}
		}

		#endregion
	}
}
