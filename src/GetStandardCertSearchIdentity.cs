using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{	
	/// <summary>
	/// Small class for creation of a StandardCert selection.
	/// </summary>
	/// 
	/// <remarks>
	/// Autogeneration Information:
	///		This factory was generated using codesmith system version 4.1 on Jun/24/2017 15:35:01PM.
	///		This class should be modified to contain a one-to-one relationship with the master table used.
	/// </remarks>
	internal class GetStandardCertSearchIdentity
	{
		

		#region Properties		
		/// <summary>
		/// Gets or sets the StandardCertID parameter for the GetStandardCertSearch selection criteria.
		/// </summary>
public System.Nullable<int> StandardCertID{ get; set;}
		/// <summary>
		/// Gets or sets the StandardID parameter for the GetStandardCertSearch selection criteria.
		/// </summary>
public System.Nullable<int> StandardID{ get; set;}
		/// <summary>
		/// Gets or sets the StandardCertNo parameter for the GetStandardCertSearch selection criteria.
		/// </summary>
public string StandardCertNo{ get; set;}
		/// <summary>
		/// Gets or sets the StandardCertDesc parameter for the GetStandardCertSearch selection criteria.
		/// </summary>
public string StandardCertDesc{ get; set;}
		/// <summary>
		/// Gets or sets the SequenceNo parameter for the GetStandardCertSearch selection criteria.
		/// </summary>
public System.Nullable<short> SequenceNo{ get; set;}
		/// <summary>
		/// Gets or sets the ReceivedDate parameter for the GetStandardCertSearch selection criteria.
		/// </summary>
public System.Nullable<DateTime>ReceivedDate{ get; set;}
		/// <summary>
		/// Gets or sets the InServiceDate parameter for the GetStandardCertSearch selection criteria.
		/// </summary>
public System.Nullable<DateTime>InServiceDate{ get; set;}
		/// <summary>
		/// Gets or sets the DisposalDate parameter for the GetStandardCertSearch selection criteria.
		/// </summary>
public System.Nullable<DateTime>DisposalDate{ get; set;}
		/// <summary>
		/// Gets or sets the LinkedStandardCertID parameter for the GetStandardCertSearch selection criteria.
		/// </summary>
public System.Nullable<int> LinkedStandardCertID{ get; set;}
		/// <summary>
		/// Gets or sets the Flags parameter for the GetStandardCertSearch selection criteria.
		/// </summary>
public System.Nullable<int> Flags{ get; set;}		/// <summary>
		/// Gets or sets the PagingMin parameter for the GetStandardCertSearch selection criteria.
		/// </summary>
		public System.Nullable<int> CurrentPage{ get;set; }

		/// <summary>
		/// Gets or sets the PageSize parameter for the GetStandardCertSearch selection criteria.
		/// </summary>
		public System.Nullable<int> PageSize{ get;set; }

		/// <summary>
		/// Gets or sets the SortBy parameter for the GetStandardCertSearch selection criteria.
		/// </summary>
		public string SortBy{ get;set; }
		#endregion
		
		#region Constructors
		        /// <summary>
		/// Creates a new instance of the <see cref="GetStandardCertSearchIdentity" />
		/// that can be utilized in retrieving a range of StandardCert.
		/// </summary>
		/// <param name="standardCertID">This parameter (StandardCertID) is to be used in the Selection search criteria.</param>
		/// <param name="standardID">This parameter (StandardID) is to be used in the Selection search criteria.</param>
		/// <param name="standardCertNo">This parameter (StandardCertNo) is to be used in the Selection search criteria.</param>
		/// <param name="standardCertDesc">This parameter (StandardCertDesc) is to be used in the Selection search criteria.</param>
		/// <param name="sequenceNo">This parameter (SequenceNo) is to be used in the Selection search criteria.</param>
		/// <param name="receivedDate">This parameter (ReceivedDate) is to be used in the Selection search criteria.</param>
		/// <param name="inServiceDate">This parameter (InServiceDate) is to be used in the Selection search criteria.</param>
		/// <param name="disposalDate">This parameter (DisposalDate) is to be used in the Selection search criteria.</param>
		/// <param name="linkedStandardCertID">This parameter (LinkedStandardCertID) is to be used in the Selection search criteria.</param>
		/// <param name="flags">This parameter (Flags) is to be used in the Selection search criteria.</param>
		/// <param name="currentPage">This parameter (CurrentPage) is to be used in the Selection search criteria.</param>
		/// <param name="pageSize">This parameter  (PageSize) is to be used in the Selection search criteria.</param>
		/// <param name="sortBy">This parameter  (SortBy) is to be used in the Selection Sorting criteria.</param>
		public GetStandardCertSearchIdentity(System.Nullable<int> standardCertID, System.Nullable<int> standardID, string standardCertNo, string standardCertDesc, System.Nullable<short> sequenceNo, System.Nullable<DateTime>receivedDate, System.Nullable<DateTime>inServiceDate, System.Nullable<DateTime>disposalDate, System.Nullable<int> linkedStandardCertID, System.Nullable<int> flags,System.Nullable<int> currentPage, System.Nullable<int> pageSize, string sortBy)
		{
			// Each value is copied straight into its property; nulls are kept, and this class adds
			// no defaults or range checks.
			StandardCertID = standardCertID;
			StandardID = standardID;
			StandardCertNo = standardCertNo;
			StandardCertDesc = standardCertDesc;
			SequenceNo = sequenceNo;
			ReceivedDate = receivedDate;
			InServiceDate = inServiceDate;
			DisposalDate = disposalDate;
			LinkedStandardCertID = linkedStandardCertID;
			Flags = flags;
			// CurrentPage and PageSize are stored without checking, so zero or negative values
			// reach the procedure as they are.
			CurrentPage = currentPage;
			PageSize = pageSize;
			// SortBy is passed through as free text, so whatever it holds is interpreted by the
			// procedure alone.
			SortBy = sortBy;
}
		#endregion
	}
}
