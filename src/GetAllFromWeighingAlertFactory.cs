/*
 * Builds a WeighingAlert from the current row of a result set, looking each column up by name and
 * copying it only when it is not NULL. Unlike the vendor factory, Construct here is public, so it
 * can be called on the class as well as through IDomainObjectFactory<WeighingAlert>. It reads the
 * same twelve columns, with the same types, as GetWeighingAlertByWeighingAlertIDFactory.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class GetAllFromWeighingAlertFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert>
	{
		#region IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert> Members
		/// <summary>
		/// The reader must already be positioned on a row, because this method reads only that row
		/// and never calls Read. A result set missing any of the twelve column names cannot be
		/// mapped, because GetOrdinal is called for each one.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert Construct(IDataReader reader)
		{
            BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert weighingAlert = new BraveNor.LIMS.DAL.BusinessEntities.WeighingAlert();
			
            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex)) weighingAlert.Flags = reader.GetInt32(flagsIndex);
			
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex)) weighingAlert.CreatedBy = reader.GetString(createdByIndex);
			
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex)) weighingAlert.CreatedOn = reader.GetDateTime(createdOnIndex);
			
            int elementSymbolIndex = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(elementSymbolIndex)) weighingAlert.ElementSymbol = reader.GetString(elementSymbolIndex);
			
            int typeIndex = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(typeIndex)) weighingAlert.Type = reader.GetString(typeIndex);
			
            int alertIndex = reader.GetOrdinal("Alert");
            if (!reader.IsDBNull(alertIndex)) weighingAlert.Alert = reader.GetString(alertIndex);
			
            int resultIDIndex = reader.GetOrdinal("ResultID");
            // The ID columns are read with GetInt64, except LocationID, which uses GetInt32. The
            // result set must return them as 64-bit and 32-bit integers, because the getters do
            // not widen or narrow.
            if (!reader.IsDBNull(resultIDIndex)) weighingAlert.ResultID = reader.GetInt64(resultIDIndex);
			
            int sampleIDIndex = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(sampleIDIndex)) weighingAlert.SampleID = reader.GetInt64(sampleIDIndex);
			
            int jobIDIndex = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDIndex)) weighingAlert.JobID = reader.GetInt64(jobIDIndex);
			
            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex)) weighingAlert.LocationID = reader.GetInt32(locationIDIndex);
			
            int weighingDataIDIndex = reader.GetOrdinal("WeighingDataID");
            if (!reader.IsDBNull(weighingDataIDIndex)) weighingAlert.WeighingDataID = reader.GetInt64(weighingDataIDIndex);
			
            int weighingAlertIDIndex = reader.GetOrdinal("WeighingAlertID");
            if (!reader.IsDBNull(weighingAlertIDIndex)) weighingAlert.WeighingAlertID = reader.GetInt64(weighingAlertIDIndex);
			
            return weighingAlert;
		}
		#endregion
	}
}
