/*
 * Gathers the optional filters, paging values and sort key of a SorbyFlexIntegration search into
 * one object. GetSorbyFlexIntegrationSearchSelectionFactory takes this object and copies each
 * property into a stored procedure parameter of the same name. Nullable value types and strings
 * let any field be left as null; nothing here checks or fills in values.
 */
#region Using Directives

using System;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSorbyFlexIntegrationSearchIdentity
    {
		/// <summary>
		/// Positional callers must keep this order: object_Action and object_Key are adjacent
		/// strings, as are object_Type, destinationSystem and messageType. Swapping two of them
		/// still compiles and silently filters on the wrong field.
		/// </summary>
		public GetSorbyFlexIntegrationSearchIdentity(
            Nullable<long> sorbyFlexIntegrationID,
            Nullable<int> locationID,
            string object_Action,
            string object_Key,
            Nullable<long> sourceSystemID,
            string object_Type,
            string destinationSystem,
            string messageType,
            Nullable<bool> isIntegrated,
            Nullable<long> recordID,
            Nullable<int> flags,
            Nullable<DateTime> processedOn,
            string processedBy,
            Nullable<int> currentPage,
            Nullable<int> pageSize,
            string sortBy)
		{
			this.SorbyFlexIntegrationID = sorbyFlexIntegrationID;
			this.LocationID = locationID;
			this.Object_Action = object_Action;
			this.Object_Key = object_Key;
			this.SourceSystemID = sourceSystemID;
			this.Object_Type = object_Type;
			this.DestinationSystem = destinationSystem;
			this.MessageType = messageType;
			this.IsIntegrated = isIntegrated;
			this.RecordID = recordID;
			this.Flags = flags;
			this.ProcessedOn = processedOn;
			this.ProcessedBy = processedBy;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;

		}

        /// <summary>
        /// Every property has a public setter, so a caller can change a filter after construction
        /// and before the command is built.
        /// </summary>
        public Nullable<long> SorbyFlexIntegrationID
        {
            get; set;
        }

        public Nullable<int> LocationID
        {
            get; set;
        }

        public string Object_Action
        {
            get; set;
        }

        public string Object_Key
        {
            get; set;
        }

        public Nullable<long> SourceSystemID
        {
            get; set;
        }

        public string Object_Type
        {
            get; set;
        }

        public string DestinationSystem
        {
            get; set;
        }

        public string MessageType
        {
            get; set;
        }

        public Nullable<bool> IsIntegrated
        {
            get; set;
        }

        public Nullable<long> RecordID
        {
            get; set;
        }

        public Nullable<int> Flags
        {
            get; set;
        }

        public Nullable<DateTime> ProcessedOn
        {
            get; set;
        }

        public string ProcessedBy
        {
            get; set;
        }

        /// <summary>
        /// CurrentPage and PageSize are stored as given; no range check here stops zero, negative
        /// or null values.
        /// </summary>
        public Nullable<int> CurrentPage
        {
            get; set;
        }

        public Nullable<int> PageSize
        {
            get; set;
        }

        /// <summary>
        /// SortBy is passed on later as a parameter value, not built into command text here.
        /// </summary>
        public string SortBy
        {
            get; set;
        }


    }
}
