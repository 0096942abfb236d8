namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	/// <summary>
	/// Implementation of the 'Double Dispatch pattern', as described in "Patterns of Enterprise
	/// Application Architecture" by Fowler et al; the class that's passed into the 'ConstructSelectCommand'
	/// method of the <see cref="ISelectionFactory"/> interface.
	/// </summary>
	internal class GetCostItemForTestIdentityFactory
	{
		/// <summary>
		/// <para>Initialises the instance</para>
		/// </summary>
		/// <param name="jobID">Specifies a value for the Job ID.</param>
		/// <param name="invoiceBasis">Specifies a value for the Invoice Basis.</param>
		/// <param name="contractID">Specifies a value for the Contract ID.</param>
		/// <param name="parentContractID">Specifies a value for the Parent Contract ID.</param>
		/// <param name="locationID">Specifies a value for the Location ID.</param>
		/// <param name="gST">Specifies a value for the GST.</param>
		public GetCostItemForTestIdentityFactory(long jobID, string invoiceBasis, int contractID, int parentContractID, int locationID, int? gST)
		{
			// Every property is set here from its matching argument, and the order of these
			// assignments has no effect. JobID is the only 64-bit identifier, so callers must not
			// narrow it to int.
			this.JobID = jobID;
			this.ContractID = contractID;
			this.InvoiceBasis = invoiceBasis;
			this.ParentContractID = parentContractID;
			this.LocationID = locationID;
			this.GST = gST;
		}
		/// <summary>
		/// Property to return the Job ID value.
		/// </summary>
		public long JobID
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the Invoice Basis value.
		/// </summary>
		public string InvoiceBasis
		{
			// InvoiceBasis is stored as given: null and empty are both accepted and never checked
			// here.
			get;
			set;
		}
		/// <summary>
		/// Property to return the Contract ID value.
		/// </summary>
		public int ContractID
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the Parent Contract ID value.
		/// </summary>
		public int ParentContractID
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the Location ID value.
		/// </summary>
		public int LocationID
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the GST value.
		/// </summary>
		public int? GST
		{
			// GST is nullable, so an unset value stays distinct from zero. All setters are public,
			// so an instance can still change after it is constructed.
			get;
			set;
		}
	}
}
