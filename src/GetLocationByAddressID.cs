using System;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Builds a Location from one row of the GetLocationByAddressID result; every listed column
	/// must exist in the result or GetOrdinal throws, and this reader never asks for DivisionID, so
	/// it stays unset.
	/// </summary>
	internal sealed class GetLocationByAddressIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Location>
	{
		public BraveNor.LIMS.DAL.BusinessEntities.Location Construct(System.Data.IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.Location domainObject = new BraveNor.LIMS.DAL.BusinessEntities.Location();
			// A NULL column leaves the property at its default instead of throwing; the same
			// pattern repeats for every column below.
			int ordinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinal))
			{
				domainObject.Active = reader.GetBoolean(ordinal);
			}
			int ordinal0 = reader.GetOrdinal("AddressID");
			if (!reader.IsDBNull(ordinal0))
			{
				domainObject.AddressID = reader.GetInt32(ordinal0);
			}
			int ordinal1 = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal1))
			{
				domainObject.CreatedBy = reader.GetString(ordinal1);
			}
			int ordinal2 = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal2))
			{
				domainObject.CreatedOn = reader.GetDateTime(ordinal2);
			}
			int ordinal3 = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(ordinal3))
			{
				domainObject.Description = reader.GetString(ordinal3);
			}
			int ordinal4 = reader.GetOrdinal("TimeZone");
			if (!reader.IsDBNull(ordinal4))
			{
				domainObject.TimeZone = reader.GetString(ordinal4);
			}
			int ordinal5 = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal5))
			{
				domainObject.Flags = reader.GetInt32(ordinal5);
			}
			int ordinal6 = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal6))
			{
				domainObject.LastUpdatedBy = reader.GetString(ordinal6);
			}
			int ordinal7 = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal7))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(ordinal7);
			}
			int ordinal8 = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinal8))
			{
				domainObject.LocationID = reader.GetInt32(ordinal8);
			}
			int ordinal9 = reader.GetOrdinal("LocationName");
			if (!reader.IsDBNull(ordinal9))
			{
				domainObject.LocationName = reader.GetString(ordinal9);
			}
			int ordinal10 = reader.GetOrdinal("LocationAbbreviation");
			if (!reader.IsDBNull(ordinal10))
			{
				domainObject.LocationAbbreviation = reader.GetString(ordinal10);
			}
			int ordinal11 = reader.GetOrdinal("CurrencyID");
			if (!reader.IsDBNull(ordinal11))
			{
				domainObject.CurrencyID = reader.GetInt32(ordinal11);
			}
			int ordinal12 = reader.GetOrdinal("GlobalCurrencyID");
			if (!reader.IsDBNull(ordinal12))
			{
				domainObject.GlobalCurrencyID = reader.GetInt32(ordinal12);
			}
			int ordinal13 = reader.GetOrdinal("ConnectionString");
			if (!reader.IsDBNull(ordinal13))
			{
				domainObject.ConnectionString = reader.GetString(ordinal13);
			}
			int ordinal14 = reader.GetOrdinal("WCFString");
			if (!reader.IsDBNull(ordinal14))
			{
				domainObject.WCFString = reader.GetString(ordinal14);
			}
			int ordinal15 = reader.GetOrdinal("IsDirectCall");
			if (!reader.IsDBNull(ordinal15))
			{
				domainObject.IsDirectCall = reader.GetBoolean(ordinal15);
			}
			// Columns are looked up by name, so their order in the procedure's result does not
			// matter.
			int ordinal16 = reader.GetOrdinal("ResponsibleUnit");
			if (!reader.IsDBNull(ordinal16))
			{
				domainObject.ResponsibleUnit = reader.GetString(ordinal16);
			}
			return domainObject;
		}
	}

	/// <summary>
	/// Builds the GetLocationByAddressID command and maps parameter names back to property names
	/// for validation errors.
	/// </summary>
	internal sealed class GetLocationByAddressIDSelectionFactory : 
		ISelectionFactory<int>,
		IDbToBusinessEntityNameMapper
	{
		public GetLocationByAddressIDSelectionFactory(){}
		public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, int addressID)
		{
			System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("GetLocationByAddressID");
			// The parameter name must match the name the procedure reports in its validation
			// messages, because the mapper below switches on that text.
			db.AddInParameter(cmd, "addressID", System.Data.DbType.Int32, addressID);
			return cmd;
		}

		/// <summary>
		/// Any parameter name other than addressID raises RepositoryException, which then escapes
		/// instead of the intended validation error.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "addressID":
					return "addressID";
				default:
					throw new RepositoryException(dbParameter);
			}
		}
	}
}
