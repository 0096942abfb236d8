/*
 * Fetches one digest type by its key through the GetDigestTypeByDigestTypeID stored procedure. The
 * selection factory adds the key as the only parameter, and the domain-object factory builds a
 * DigestType from a result row. DigestTypeRepository.GetDigestTypeByDigestTypeID passes both to
 * the base FindOne and also uses the selection factory as the error mapper.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetDigestTypeByDigestTypeIDFactory : IDomainObjectFactory<DigestType>
	{
		/// <summary>
		/// Reads by name the same nine columns as GetAllFromDigestTypeFactory, in a different
		/// order, which changes nothing. A DBNull column leaves its property at the default of a
		/// new DigestType, and a column missing from the result set makes GetOrdinal throw.
		/// </summary>
		public DigestType Construct(IDataReader reader)
		{
			DigestType digestType = new DigestType();
			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{
				digestType.Active = reader.GetBoolean(activeOrdinal);
			}
			int digestTypeIDOrdinal = reader.GetOrdinal("DigestTypeID");
			if (!reader.IsDBNull(digestTypeIDOrdinal))
			{
				digestType.DigestTypeID = reader.GetInt32(digestTypeIDOrdinal);
			}
			int digestTypeNameOrdinal = reader.GetOrdinal("DigestTypeName");
			if (!reader.IsDBNull(digestTypeNameOrdinal))
			{
				digestType.DigestTypeName = reader.GetString(digestTypeNameOrdinal);
			}
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				digestType.CreatedBy = reader.GetString(createdByOrdinal);
			}
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				digestType.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				digestType.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				digestType.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{
				digestType.LocationID = reader.GetInt32(locationIDOrdinal);
			}
			int descriptionOrdinal = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(descriptionOrdinal))
			{
				digestType.Description = reader.GetString(descriptionOrdinal);
			}
			return digestType;
		}
	}
	internal sealed class GetDigestTypeByDigestTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<int> Members

		public DbCommand ConstructSelectCommand(Database db, int digestTypeID)
		{
			DbCommand command = db.GetStoredProcCommand("GetDigestTypeByDigestTypeID");
			// The integer key is the only parameter and is sent without any range check.
			db.AddInParameter(command, "digestTypeID", DbType.Int32, digestTypeID);
			return command;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// Returns the name unchanged rather than the DigestTypeID property spelling; any
				// other name throws ArgumentException.
				case "digestTypeID": return "digestTypeID";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
