using System;
using System.Data;
using System.Data.Common; 
using System.Globalization; 
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region class UserToPrinterUpdateFactory

	/// <summary>Creates the <see cref="DbCommand"/> to execute against a database for updating a record from the <see cref="UserToPrinter"/> table.</summary>
	internal class UserToPrinterUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<UserToPrinter>
	{
		/// <summary>Instantiates an object of type UserToPrinterUpdateFactory.</summary>
		public UserToPrinterUpdateFactory()
		{
		}

		/// <summary>Constructs an <see cref="DbCommand"/> for updating a record in the <c>UserToPrinter</c> table.</summary>
		/// <param name="db">An object derived from the <see cref="Database"/> class that represents the target database to execute against.</param>
		/// <param name="userToPrinter">An <see cref="UserToPrinter" /> object used to supply values for the columns being updated.</param>
		public DbCommand ConstructUpdateCommand(Database db, UserToPrinter userToPrinter)
		{
			// Each nullable value takes the overload without a value when it is empty, so the
			// procedure gets a null parameter instead of failing on a null argument.
			DbCommand command = db.GetStoredProcCommand("UpdateUserToPrinter");

			if (!userToPrinter.Active.HasValue)
				db.AddInParameter(command, "active",  DbType.Boolean);
			else
				db.AddInParameter(command, "active",  DbType.Boolean, userToPrinter.Active);
			
			if (userToPrinter.CreatedBy == null)
				db.AddInParameter(command, "createdBy", DbType.String);
			else
				db.AddInParameter(command, "createdBy", DbType.String, userToPrinter.CreatedBy);
			
			if (!userToPrinter.CreatedOn.HasValue)
				db.AddInParameter(command, "createdOn",  DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn",  DbType.DateTime, userToPrinter.CreatedOn);
			
			if (userToPrinter.LastUpdatedBy == null)
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, userToPrinter.LastUpdatedBy);
			
			if (!userToPrinter.LastUpdatedOn.HasValue)
				db.AddInParameter(command, "lastUpdatedOn",  DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn",  DbType.DateTime, userToPrinter.LastUpdatedOn);
			
			// LocationID and PrinterID are always sent as given, with no null branch.
			db.AddInParameter(command, "locationID", DbType.Int32, userToPrinter.LocationID);
			db.AddInParameter(command, "printerID", DbType.Int32, userToPrinter.PrinterID);
			
			if (userToPrinter.UserName == null)
				db.AddInParameter(command, "userName", DbType.String);
			else
				db.AddInParameter(command, "userName", DbType.String, userToPrinter.UserName);
			// The record to update is chosen by this key; it is an input, not an output.
			db.AddInParameter(command, "userToPrinterID", DbType.Int32, userToPrinter.UserToPrinterID);
			return command;
		}

		/// <summary>Gets the name of the <see cref="UserToPrinter"/> property using the database connected to UserToPrinter column name.</summary>
		/// <param name="dbParameter">The database column name to map to <see cref="UserToPrinter"/> property name.</param>
		/// <exception cref="System.ArgumentException">Thrown when an invalid <paramref name="dbParameter"/> is specified.</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The keys are the procedure parameter names that appear before the colon in a
			// validation error, and the values are the entity properties they are reported
			// against.
			switch (dbParameter)
			{
				case "active":
					return "Active";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "printerID":
					return "PrinterID";
				case "userName":
					return "UserName";
				case "userToPrinterID":
					return "UserToPrinterID";
			}
			// Any other name throws, which hides the validation error that was being mapped.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}

	#endregion
}
