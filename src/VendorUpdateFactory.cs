/*
 * Builds the UpdateVendor stored-procedure command from a Vendor and maps the procedure's
 * parameter names to Vendor property names. VendorRepository.Save uses it both as the update
 * factory and as the mapper for HandleSqlException. When the procedure raises a validation error
 * whose message begins with a parameter name and a colon, that name becomes the property name
 * carried by RepositoryValidationException.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Globalization;
	using System.Transactions;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;	

	/// <summary>
	/// Holds no fields, and the parameterless constructor does nothing, so a fresh instance per
	/// call, as Save creates, behaves the same as any other instance.
	/// </summary>
	internal class VendorUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Vendor>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="VendorUpdateFactory"/> class.
		/// </summary>
		public VendorUpdateFactory()
		{
		}

		/// <summary>
		/// Constructs the update command.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, Vendor vendor)
		{
			DbCommand cmd;
			cmd = db.GetStoredProcCommand("UpdateVendor");
			// vendorID is always bound with its value and never takes a null branch. It is the
			// only parameter handled this way; the other sixteen follow the null/value pattern
			// below.
			db.AddInParameter(cmd, "vendorID", DbType.Int32, vendor.VendorID);
		
			// For each optional field, a null property adds the parameter with only its name and
			// DbType and leaves its value unset, while a non-null property passes the value.
			// Either way the parameter is present, so every Vendor produces the same seventeen
			// parameters.
			if (vendor.VendorName == null)
			{
				db.AddInParameter(cmd, "vendorName", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "vendorName", DbType.String, vendor.VendorName);
			}
		
			if (vendor.VendorDescription == null)
			{
				db.AddInParameter(cmd, "vendorDescription", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "vendorDescription", DbType.String, vendor.VendorDescription);
			}
		
			if (vendor.Active == null)
			{
				db.AddInParameter(cmd, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(cmd, "active", DbType.Boolean, vendor.Active);
			}
		
			if (vendor.DivisionID == null)
			{
				db.AddInParameter(cmd, "divisionID", DbType.Int16);
			}
			else
			{
				// DivisionID is bound as Int16, matching the 16-bit read in
				// GetAllFromVendorFactory.
				db.AddInParameter(cmd, "divisionID", DbType.Int16, vendor.DivisionID);
			}
		
			if (vendor.AccountID == null)
			{
				db.AddInParameter(cmd, "accountID", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "accountID", DbType.String, vendor.AccountID);
			}
		
			if (vendor.AccountNum == null)
			{
				db.AddInParameter(cmd, "accountNum", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "accountNum", DbType.String, vendor.AccountNum);
			}
		
			if (vendor.PoRequired == null)
			{
				db.AddInParameter(cmd, "poRequired", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(cmd, "poRequired", DbType.Boolean, vendor.PoRequired);
			}
		
			if (vendor.LimitAmount == null)
			{
				db.AddInParameter(cmd, "limitAmount", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(cmd, "limitAmount", DbType.Decimal, vendor.LimitAmount);
			}
		
			if (vendor.LimitType == null)
			{
				db.AddInParameter(cmd, "limitType", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "limitType", DbType.String, vendor.LimitType);
			}
		
			if (vendor.LimitCurrency == null)
			{
				db.AddInParameter(cmd, "limitCurrency", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "limitCurrency", DbType.String, vendor.LimitCurrency);
			}
		
			if (vendor.Website == null)
			{
				db.AddInParameter(cmd, "website", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "website", DbType.String, vendor.Website);
			}
		
			if (vendor.Flags == null)
			{
				db.AddInParameter(cmd, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "flags", DbType.Int32, vendor.Flags);
			}
		
			// The created and last-updated audit fields are sent exactly as they are on the
			// Vendor. Nothing here fills them in, so their values come from the caller.
			if (vendor.CreatedOn == null)
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, vendor.CreatedOn);
			}
		
			if (vendor.CreatedBy == null)
			{
				db.AddInParameter(cmd, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "createdBy", DbType.String, vendor.CreatedBy);
			}
		
			if (vendor.LastUpdatedOn == null)
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, vendor.LastUpdatedOn);
			}
		
			if (vendor.LastUpdatedBy == null)
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, vendor.LastUpdatedBy);
			}
		
			return cmd;
		}

		/// <summary>
		/// Map database parameters to Update factory parameters
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// A case-sensitive switch from the procedure's camelCase names to PascalCase
			// properties. For example, an error message "accountNum:..." splits to "accountNum",
			// which returns "AccountNum". Any other name, including "AccountNum" itself, reaches
			// default and throws ArgumentException, and inside HandleSqlException that exception
			// is raised before the validation exception can be constructed.
			switch (dbParameter)
			{
			
					case "vendorID":
						return "VendorID";
			
					case "vendorName":
						return "VendorName";
			
					case "vendorDescription":
						return "VendorDescription";
			
					case "active":
						return "Active";
			
					case "divisionID":
						return "DivisionID";
			
					case "accountID":
						return "AccountID";
			
					case "accountNum":
						return "AccountNum";
			
					case "poRequired":
						return "PoRequired";
			
					case "limitAmount":
						return "LimitAmount";
			
					case "limitType":
						return "LimitType";
			
					case "limitCurrency":
						return "LimitCurrency";
			
					case "website":
						return "Website";
			
					case "flags":
						return "Flags";
			
					case "createdOn":
						return "CreatedOn";
			
					case "createdBy":
						return "CreatedBy";
			
					case "lastUpdatedOn":
						return "LastUpdatedOn";
			
					case "lastUpdatedBy":
						return "LastUpdatedBy";

							default:
				throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}	
		}
	}
}
