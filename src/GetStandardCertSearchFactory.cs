using System;
using System.Linq;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{  
	/// <summary>
	/// Defines a <see cref="IDomainObjectFactory{TDomainObject}" /> implementation to construct a new instance
	/// of the <see cref="StandardCert" />. The domain object data is derived from an instance
	/// of <see cref="IDataReader" /> through the <see cref="System.Data.Common.DbDataReader" /> implementation of
	/// <see cref="DbDataReaderFactory" />, or through our <see cref="DataServiceClient" /> data layer proxy through
	/// the override of the <see cref="DbDataReader" />.
	/// </summary>
	/// 
	/// <remarks>
	/// Autogeneration Information:
	///		This factory was generated using codesmith system version 4.1 on Jun/24/2017 15:35:01PM.
	///		This class should be modified to contain a one-to-one relationship with the Business Entiry 
    ///     used for the repository.
	/// </remarks>
	internal class GetStandardCertSearchFactory : IDomainObjectFactory<StandardCert>
	{	
		#region IDomainObjectFactory<StandardCert> Members
		/// <summary>
		/// Constructs a new instance of the O=<a href="/help/topic/UCS_Entities/StandardCert.htm">StandardCert</a> class using the provided <see cref="IDataReader"/>
		/// </summary>
		/// <param name="StandardCert">A fully populated instance of a O=<a href="/help/topic/UCS_Entities/StandardCert.htm">StandardCert</a>.</param>
		public StandardCert Construct(IDataReader reader)
		{
			StandardCert domainObject = new StandardCert();
			
			// GetOrdinal throws if the column is absent, so the search procedure must return every
			// column read here, including RCount.
			int _StandardCertIDIndex = reader.GetOrdinal("StandardCertID");
			// A NULL column leaves the property at its default rather than failing on the typed
			// getter, which would throw on DBNull.
			if(!reader.IsDBNull(_StandardCertIDIndex))
				domainObject.StandardCertID = reader.GetInt32(_StandardCertIDIndex);
			
			int _StandardIDIndex = reader.GetOrdinal("StandardID");
			if(!reader.IsDBNull(_StandardIDIndex))
				domainObject.StandardID = reader.GetInt32(_StandardIDIndex);

			int _StandardCertNoIndex = reader.GetOrdinal("StandardCertNo");
			if(!reader.IsDBNull(_StandardCertNoIndex))
				domainObject.StandardCertNo = reader.GetString(_StandardCertNoIndex);
			
			int _StandardCertDescIndex = reader.GetOrdinal("StandardCertDesc");
			if(!reader.IsDBNull(_StandardCertDescIndex))
				domainObject.StandardCertDesc = reader.GetString(_StandardCertDescIndex);
			
			// GetInt16 requires the column to be a smallint; a wider type would throw an invalid
			// cast here.
			int _SequenceNoIndex = reader.GetOrdinal("SequenceNo");
			if(!reader.IsDBNull(_SequenceNoIndex))
				domainObject.SequenceNo = reader.GetInt16(_SequenceNoIndex);
			
			int _ReceivedDateIndex = reader.GetOrdinal("ReceivedDate");
			if(!reader.IsDBNull(_ReceivedDateIndex))
				domainObject.ReceivedDate = reader.GetDateTime(_ReceivedDateIndex);
			
			int _InServiceDateIndex = reader.GetOrdinal("InServiceDate");
			if(!reader.IsDBNull(_InServiceDateIndex))
				domainObject.InServiceDate = reader.GetDateTime(_InServiceDateIndex);
			
			int _DisposalDateIndex = reader.GetOrdinal("DisposalDate");
			if(!reader.IsDBNull(_DisposalDateIndex))
				domainObject.DisposalDate = reader.GetDateTime(_DisposalDateIndex);
			
			int _LinkedStandardCertIDIndex = reader.GetOrdinal("LinkedStandardCertID");
			if(!reader.IsDBNull(_LinkedStandardCertIDIndex))
				domainObject.LinkedStandardCertID = reader.GetInt32(_LinkedStandardCertIDIndex);
			
			int _FlagsIndex = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(_FlagsIndex))
				domainObject.Flags = reader.GetInt32(_FlagsIndex);
			
			int _CreatedByIndex = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(_CreatedByIndex))
				domainObject.CreatedBy = reader.GetString(_CreatedByIndex);
			
			int _CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(_CreatedOnIndex))
				domainObject.CreatedOn = reader.GetDateTime(_CreatedOnIndex);
			
			int _LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(_LastUpdatedByIndex))
				domainObject.LastUpdatedBy = reader.GetString(_LastUpdatedByIndex);
			
			int _LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(_LastUpdatedOnIndex))
				domainObject.LastUpdatedOn = reader.GetDateTime(_LastUpdatedOnIndex);
			
			int _StandardSupplierIndex = reader.GetOrdinal("StandardSupplier");
			if(!reader.IsDBNull(_StandardSupplierIndex))
				domainObject.StandardSupplier = reader.GetString(_StandardSupplierIndex);
			
			int _PreparedByIndex = reader.GetOrdinal("PreparedBy");
			if(!reader.IsDBNull(_PreparedByIndex))
				domainObject.PreparedBy = reader.GetString(_PreparedByIndex);
			
			int _StandardCountIndex = reader.GetOrdinal("StandardCount");
			if(!reader.IsDBNull(_StandardCountIndex))
				domainObject.StandardCount = reader.GetInt32(_StandardCountIndex);
			
			int _StandardCapacityIndex = reader.GetOrdinal("StandardCapacity");
			if(!reader.IsDBNull(_StandardCapacityIndex))
				domainObject.StandardCapacity = reader.GetString(_StandardCapacityIndex);
			
			int _StandardCapacityUnitIDIndex = reader.GetOrdinal("StandardCapacityUnitID");
			if(!reader.IsDBNull(_StandardCapacityUnitIDIndex))
				domainObject.StandardCapacityUnitID = reader.GetInt32(_StandardCapacityUnitIDIndex);
			
			int _OtherInfoIndex = reader.GetOrdinal("OtherInfo");
			if(!reader.IsDBNull(_OtherInfoIndex))
				domainObject.OtherInfo = reader.GetString(_OtherInfoIndex);
            
            // RCount is read only by the search mapping, so it holds a value only on objects
            // returned from the search.
            int _RCountIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(_RCountIndex))
                domainObject.RCount = reader.GetInt32(_RCountIndex);
			
			// Every row yields a new object; nothing is cached or shared between rows.
			return domainObject;
		}
		#endregion
	}
}
