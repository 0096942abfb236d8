/*
 * Reads every digest type through the GetAllFromDigestType stored procedure, which is called
 * without parameters. GetAllFromDigestTypeSelectionFactory builds the command. The repository's
 * base Find runs it, and GetAllFromDigestTypeFactory builds one DigestType per result row. The
 * selection factory also serves as the error mapper in DigestTypeRepository.GetAllFromDigestType.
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
	internal class GetAllFromDigestTypeFactory : IDomainObjectFactory<DigestType>
	{
		/// <summary>
		/// Each column is located by name and read only when it is not DBNull. For a null column
		/// the property keeps the value a new DigestType starts with; a missing column, not a null
		/// one, is what makes GetOrdinal throw.
		/// </summary>
		public DigestType Construct(IDataReader reader)
		{
			DigestType digestType = new DigestType();
			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{
				digestType.Active = reader.GetBoolean(activeOrdinal);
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
	internal sealed class GetAllFromDigestTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<NullableIdentity> Members

		/// <summary>
		/// The NullableIdentity argument is not read, so any instance, including a new empty one,
		/// yields the same command.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromDigestType");
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// There are no parameters to map, so every name throws ArgumentException. In
		/// DigestTypeRepository that exception replaces the validation exception HandleSqlException
		/// would otherwise build.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
