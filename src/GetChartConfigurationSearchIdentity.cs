namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///	Identity class for a get from ChartConfigurationSearch.
	/// </summary>
	internal class GetChartConfigurationSearchIdentity
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the 
		/// <see cref="GetChartConfigurationSearchIdentity"/> class.
		/// </summary>
		/// <param name='chartConfigurationID'>
		/// The chartConfigurationID.
		/// </param>
		/// <param name='name'>
		/// The name.
		/// </param>
		/// <param name='description'>
		/// The description.
		/// </param>
		/// <param name='instrumentID'>
		/// The instrumentID.
		/// </param>
		/// <param name='schemeID'>
		/// The schemeID.
		/// </param>
		/// <param name='owners'>
		/// The owners.
		/// </param>
		/// <param name='statusID'>
		/// The statusID.
		/// </param>
		/// <param name='standardID'>
		/// The standardID.
		/// </param>
		/// <param name='standardSetID'>
		/// The standardSetID.
		/// </param>
		/// <param name='chartValue'>
		/// The chartValue.
		/// </param>
		/// <param name='standardName'>
		/// The standardName.
		/// </param>
		/// <param name='chartTypeID'>
		/// The chartTypeID.
		/// </param>
		/// <param name='controlStartegyID'>
		/// The controlStartegyID,
		/// </param>
		/// <param name='divisionID'>
		/// The divisionID.
		/// </param>
		/// <param name='locationID'>
		/// The locationID. 
		/// </param>
		/// <param name='active'>
		/// The active.
		/// </param>
		/// <param name='digestCode'>
		/// The digestCode. 
		/// </param>
		/// <param name='currentPage'>
		/// The currentPage.
		/// </param>
		/// <param name='pageSize'>
		/// The pageSize. 
		/// </param>
		/// <param name='sortBy'>
		/// The sortBy.
		/// </param>
		public GetChartConfigurationSearchIdentity(long? chartConfigurationID, string name, string description, int? instrumentID, int? schemeID, string owners, int? statusID, int? standardID, int? standardSetID, string chartValue, string standardName, int? chartTypeID, int? controlStartegyID, short? divisionID, int? locationID, bool? active, string digestCode, int? currentPage, int? pageSize, string sortBy)
		{
			// Every filter is stored as given; null is kept so that the procedure receives a null
			// parameter.
			ChartConfigurationID = chartConfigurationID;
			Name = name;
			Description = description;
			InstrumentID = instrumentID;
			SchemeID = schemeID;
			Owners = owners;
			StatusID = statusID;
			StandardID = standardID;
			StandardSetID = standardSetID;
			ChartValue = chartValue;
			StandardName = standardName;
			ChartTypeID = chartTypeID;
			// The constructor parameter is spelled controlStartegyID, but callers pass it by
			// position, so the spelling has no effect.
			ControlStrategyID = controlStartegyID;
			DivisionID = divisionID;
			LocationID = locationID;
			Active = active;
			DigestCode = digestCode;
			// Neither CurrentPage nor PageSize is validated or given a default here; how a null,
			// zero or negative value is handled is decided by the stored procedure.
			CurrentPage = currentPage;
			PageSize = pageSize;
			// SortBy is passed on as an unvalidated string; the stored procedure decides what
			// values it accepts.
			SortBy = sortBy;
		}

		#endregion

		#region Public Properties

		/// <summary>
		///	Gets or sets the chartConfigurationID.
		/// </summary>
		public long? ChartConfigurationID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		public string Name
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		public string Description
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the instrumentID.
		/// </summary>
		public int? InstrumentID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the schemeID.
		/// </summary>
		public int? SchemeID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the owners.
		/// </summary>
		public string Owners
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the statusID.
		/// </summary>
		public int? StatusID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the standardID.
		/// </summary>
		public int? StandardID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the standardSetID.
		/// </summary>
		public int? StandardSetID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the chartValue.
		/// </summary>
		public string ChartValue
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the standardName.
		/// </summary>
		public string StandardName
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the chartTypeID.
		/// </summary>
		public int? ChartTypeID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the controlStartegyID.
		/// </summary>
		public int? ControlStrategyID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the divisionID.
		/// </summary>
		public short? DivisionID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the locationID.
		/// </summary>
		public int? LocationID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the active.
		/// </summary>
		public bool? Active
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the digestCode.
		/// </summary>
		public string DigestCode
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the currentPage.
		/// </summary>
		public int? CurrentPage
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the pageSize.
		/// </summary>
		public int? PageSize
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the sortBy.
		/// </summary>
		public string SortBy
		{
			get;
			set;
		}

		#endregion
	}
}
