/*
 * Carries the eight filter, paging and sorting values for a client FTP export configuration search
 * from the caller to the selection factory. The selection factory copies each property into the
 * procedure parameter with the matching name. Any of the values may be null, and the selection
 * factory passes it on unchanged.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetClientFTPExportConfigurationSearchIdentity
	{
		public GetClientFTPExportConfigurationSearchIdentity(int? clientFTPExportConfigurationID, int? locationID, int? clientID, string ftp_UserName, bool? active, int? currentPage, int? pageSize, string sortBy)
		{
			ClientFTPExportConfigurationID = clientFTPExportConfigurationID;
			LocationID = locationID;
			ClientID = clientID;
			Ftp_UserName = ftp_UserName;
			Active = active;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public int? ClientFTPExportConfigurationID
		{
			get; set;
		}

		public int? LocationID
		{
			get; set;
		}

		public int? ClientID
		{
			get; set;
		}

		public string Ftp_UserName
		{
			get; set;
		}

		public bool? Active
		{
			get; set;
		}

		public int? CurrentPage
		{
			get; set;
		}

		public int? PageSize
		{
			get; set;
		}

		public string SortBy
		{
			get; set;
		}
	}
}
