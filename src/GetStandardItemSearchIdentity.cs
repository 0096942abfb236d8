/*
 * Carries the filter, paging and sort values for the standard item search. The ints are nullable,
 * and the strings can be null, so any criterion can be left unset.
 * GetStandardItemSearchSelectionFactory copies each of the ten properties into a parameter of the
 * GetStandardItemSearch command.
 */
namespace  BraveNor.LIMS.DAL.DataAccess
{
    internal class GetStandardItemSearchIdentity
    {
        #region Private Fields

		private int? standardID;
		private int? standardOrder;
		private int? standardValue;
		/// <summary>
		/// The paging values are stored exactly as given. Nothing here checks for null, zero or
		/// negative numbers.
		/// </summary>
		private int? currentPage;
		private int? pageSize;
		private string sortBy;
		private int? elementID;
		private string digestCode;
		private string elementName;
		private string elementSymbol;

		#endregion

        #region Constructors

		/// <summary>
		/// The first three parameters come in the order standardOrder, standardValue, standardID,
		/// which differs from the field order. Positional callers must follow this order, or the
		/// three integers land in the wrong properties without any error.
		/// </summary>
		public GetStandardItemSearchIdentity(int? standardOrder, int? standardValue, int? standardID, int? currentPage, int? pageSize, string sortBy, int? elementID, string digestCode, string elementName, string elementSymbol)
        {
			this.StandardID=standardID;
			this.StandardOrder=standardOrder;
			this.StandardValue=standardValue;
			this.CurrentPage=currentPage;
			this.PageSize=pageSize;
			this.SortBy=sortBy;
			this.ElementID=elementID;
			this.DigestCode=digestCode;
			this.ElementName=elementName;
			this.ElementSymbol=elementSymbol;
        }

		#endregion

        #region Public Properties

		public int? StandardID
		{
			get { return standardID; }
			set { standardID = value; }
		}

		public int? StandardOrder
		{
			get { return standardOrder; }
			set { standardOrder = value; }
		}

		public int? StandardValue
		{
			get { return standardValue; }
			set { standardValue = value; }
		}

        public int? CurrentPage
        {
            get { return currentPage;}
            set { currentPage = value;}
        }

        public int? PageSize
        {
            get { return pageSize;}
            set { pageSize = value;}
        }

		public string SortBy
		{
			get { return sortBy; }
			set { sortBy = value; }
		}

		public int? ElementID
		{
			get { return elementID; }
			set { elementID = value; }
		}

		public string DigestCode
		{
			get { return digestCode; }
			set { digestCode = value; }
		}

		public string ElementName
		{
			get { return elementName; }
			set { elementName = value; }
		}

		public string ElementSymbol
		{
			get { return elementSymbol; }
			set { elementSymbol = value; }
		}

		#endregion
    }
}
