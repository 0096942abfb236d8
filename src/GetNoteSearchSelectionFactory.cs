using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is responsible for constructing the call to the GetNoteSearch method of the <see cref="NoteRepository"/> class.
	/// This class and the other factory classes are specializations of the Method Factory pattern
	/// </summary>
	internal sealed class GetNoteSearchSelectionFactory : ISelectionFactory<GetNoteSearchIdentity>,
		DataAccess.IDbToBusinessEntityNameMapper
	{
		#region Constructors

		/// <summary>
		/// Initializes new instance of the <see cref="GetNoteSearchSelectionFactory"/> class
		/// </summary>
		public GetNoteSearchSelectionFactory() : base() { }
		#endregion

		#region ISelectionFactory Implementations
		/// <summary>
		/// Constructs the <see cref="DbCommand"/> for performing a data selection in a datasource using an <see cref="Database"/> object
        /// given the information passed in through the business entity
        /// </summary>
        /// <param name="db">The <see cref="Database"/> object used during command construction</param>
        /// <param name="domainObject">Information about the search is obtained from this <see cref="GetNoteSearchIdentity"/></param>
        /// <remarks>
        /// The command and its parameters are constructed using ADO.NET 2.0 and the Enterprise Library Microsoft.Practices.EnterpriseLibrary.Data.dll.
        /// The GetNoteSearch stored procedure will be called for searching using the specified criteria in the database
        /// </remarks>
		public DbCommand ConstructSelectCommand(Database db, GetNoteSearchIdentity domainObject)
		{
			// Every criterion is passed even when null, so the procedure must treat a null value
			// as "no filter on this field".
			DbCommand cmd = db.GetStoredProcCommand("GetNoteSearch");

			db.AddInParameter(cmd, "belongsTo", DbType.String, domainObject.BelongsTo);
			db.AddInParameter(cmd, "noteTypeID", DbType.Int32, domainObject.NoteTypeID);
			db.AddInParameter(cmd, "noteText", DbType.String, domainObject.NoteText);
			db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(cmd, "createdBy", DbType.String, domainObject.CreatedBy);
			db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
			db.AddInParameter(cmd, "createdOnStart", DbType.DateTime, domainObject.CreatedOnStart);
			db.AddInParameter(cmd, "createdOnEnd", DbType.DateTime, domainObject.CreatedOnEnd);
			db.AddInParameter(cmd, "lastUpdatedOnStart", DbType.DateTime, domainObject.LastUpdatedOnStart);
			db.AddInParameter(cmd, "lastUpdatedOnEnd", DbType.DateTime, domainObject.LastUpdatedOnEnd);
			// noteFlagsOperator is passed alongside noteFlags; how it combines the flags is
			// decided inside the procedure.
			db.AddInParameter(cmd, "noteFlags", DbType.Int32, domainObject.NoteFlags);
			db.AddInParameter(cmd, "noteFlagsOperator", DbType.Int32, domainObject.NoteFlagsOperator);
			return cmd;
		}
		#endregion
		/// <summary>
		/// Maps the db parameter with the corresponding business entity property
		/// </summary>
		/// <param name="dbParameter">Uses the literal value as is</param>
		/// <returns>Returns the coresponding business entity property given the db parameter if the mapping exists,
		/// else throws an ArgumentException</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Date range parameters and noteFlagsOperator are not mapped, so validation errors
			// naming them become ArgumentException.
			switch (dbParameter)
			{
				case "noteTypeID":
					return "NoteTypeID";

				case "noteFlags":
					return "NoteFlags";

				case "belongsTo":
					return "BelongsTo";

				case "noteText":
					return "NoteText";

				case "createdBy":
					return "CreatedBy";

				case "lastUpdatedBy":
					return "LastUpdatedBy";

				case "locationID":
					return "LocationID";

				default:
					// The parameter name goes into ArgumentException.ParamName, and the message
					// comes from the resource file.
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
