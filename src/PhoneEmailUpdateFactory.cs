using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Builds the parameter list for the UpdatePhoneEmail procedure and maps those parameter names
	/// back to PhoneEmail property names.
	/// </summary>
	internal class PhoneEmailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<PhoneEmail>
	{
		/// <summary>
		/// Initializes a new instance of the PhoneEmailUpdateFactory class.
		/// </summary>
		public PhoneEmailUpdateFactory()
		{
		}
		#region IUpdateFactory<PhoneEmail> Members

		/// <summary>
		/// Constructs a DbCommand object that will be used to retrieve a PhoneEmail Business Entity Update call.
		/// </summary>
		/// <param name="db">The Database object that will be used for executing the command.</param>
		/// <param name="phoneEmail">The PhoneEmail entity instance, which will be used to initialize the parameters</param>
		/// <returns>The DbCommand object that can be used against the Database object that contains the database procedure</returns>
		public DbCommand ConstructUpdateCommand(Database db, PhoneEmail phoneEmail)
		{
			DbCommand cmd = db.GetStoredProcCommand("UpdatePhoneEmail");
												// A null Active adds the parameter with no value, so
												// the procedure still gets an "active" argument and
												// receives it as null rather than a missing
												// parameter.
												if (!phoneEmail.Active.HasValue)
			{
				db.AddInParameter(cmd, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(cmd, "active", DbType.Boolean, phoneEmail.Active);
			}
			if (phoneEmail.CreatedBy == null)
			{
				db.AddInParameter(cmd, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "createdBy", DbType.String, phoneEmail.CreatedBy);
			}
			if (!phoneEmail.CreatedOn.HasValue)
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, phoneEmail.CreatedOn);
			}
			if (phoneEmail.Extension == null)
			{
				db.AddInParameter(cmd, "extension", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "extension", DbType.String, phoneEmail.Extension);
			}
			if (!phoneEmail.Flags.HasValue)
			{
				db.AddInParameter(cmd, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "flags", DbType.Int32, phoneEmail.Flags);
			}
			// AddressID and ClientContactID are added only when they have a value, so a null
			// leaves the parameter off the command entirely; the procedure must then rely on its
			// own default for it.
			if (phoneEmail.AddressID.HasValue)
			{
				db.AddInParameter(cmd, "addressID", DbType.Int32, phoneEmail.AddressID);
			}
			if (phoneEmail.ClientContactID.HasValue)
			{
				db.AddInParameter(cmd, "clientContactID", DbType.Int32, phoneEmail.ClientContactID);
			}
			if (phoneEmail.LastUpdatedBy == null)
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, phoneEmail.LastUpdatedBy);
			}
			if (!phoneEmail.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, phoneEmail.LastUpdatedOn);
			}
			// LocationID and PhoneEmailTypeID are always passed as given, with no null branch.
			db.AddInParameter(cmd, "locationID", DbType.Int32, phoneEmail.LocationID);
			// PhoneEmailID is always passed, and it selects which row is updated.
			db.AddInParameter(cmd, "phoneEmailID", DbType.Int32, phoneEmail.PhoneEmailID);
			if (phoneEmail.PhoneEmailName == null)
			{
				db.AddInParameter(cmd, "phoneEmailName", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "phoneEmailName", DbType.String, phoneEmail.PhoneEmailName);
			}
			db.AddInParameter(cmd, "phoneEmailTypeID", DbType.Int32, phoneEmail.PhoneEmailTypeID);
			return cmd;
		}


		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps the name of a DbParameter to a Model.PhoneEmail property.
		/// </summary>
		/// <param name="dbParameter">The DbParameter name.</param>
		/// <returns>The mapped PhoneEmail property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Each case returns the entity property for a parameter added in
			// ConstructUpdateCommand. A new parameter needs a case here too, or the mapping throws
			// ArgumentException.
			switch (dbParameter)
			{
				case "active":
					return "Active";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "extension":
					return "Extension";
				case "flags":
					return "Flags";
				case "addressID":
					return "AddressID";
				case "clientContactID":
					return "ClientContactID";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "phoneEmailID":
					return "PhoneEmailID";
				case "phoneEmailName":
					return "PhoneEmailName";
				case "phoneEmailTypeID":
					return "PhoneEmailTypeID";
				default:
					{
						throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

					}
			}
		}


		#endregion
	}
}
