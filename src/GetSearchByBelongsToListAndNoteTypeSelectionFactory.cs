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
	/// This class is responsible for constructing the call to the GetSearchByBelongsToListAndNoteType method of the <see cref="NoteRepository"/> class.
	/// This class and the other factory classes are specializations of the Method Factory pattern
	/// </summary>
	internal sealed class GetSearchByBelongsToListAndNoteTypeSelectionFactory : ISelectionFactory<Tuple<string, int?>>,
		DataAccess.IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Implementations
		/// <summary>
		/// Constructs the <see cref="DbCommand"/> for performing a data selection in a datasource using an <see cref="Database"/> object
        /// given the information passed in through the business entity
        /// </summary>
        /// <param name="db">The <see cref="Database"/> object used during command construction</param>
        /// <param name="domainObject">Information about the get information obtained from this <see cref="Tuple{T1,T2}"/></param>
        /// <remarks>
        /// The command and its parameters are constructed using ADO.NET 2.0 and the Enterprise Library Microsoft.Practices.EnterpriseLibrary.Data.dll.
        /// </remarks>
		public DbCommand ConstructSelectCommand(Database db, Tuple<string, int?> domainObject)
		{
			// Item1 is a single string holding the whole belongsTo list; how it is split is up to
			// the procedure.
			DbCommand cmd = db.GetStoredProcCommand("GetSearchByBelongsToListAndNoteType");

			db.AddInParameter(cmd, "belongsToList", DbType.String, domainObject.Item1);
			// A null Item2 is passed as a parameter with no value.
			db.AddInParameter(cmd, "noteTypeID", DbType.Int32, domainObject.Item2);

			return cmd;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps the db parameter with the corresponding business entity property
		/// </summary>
		/// <param name="dbParameter">Uses the literal value as is</param>
		/// <returns>Returns the coresponding business entity property given the db parameter if the mapping exists,
		/// else throws an ArgumentException</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only belongsTo, not belongsToList, is mapped, so an error naming belongsToList
			// throws ArgumentException.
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
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
