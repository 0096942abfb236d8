using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the update command. It sends the same fields as the insert factory plus the key, and
    /// it has no output parameter.
    /// </summary>
    internal class ProductGradeUpdateFactory : IUpdateFactory<ProductGrade>
    {
		/// <summary>
		/// Constructs a concrete implementation of the IUpdate interface.
		/// </summary>
		/// <param name="db">The <see cref="Database"/> facade which provides access to Enterprise Library database functionality.</param>
		/// <param name="productGrade"><see cref="ProductGrade"/> object which is used for parameterizing the database statement.</param>
		/// <returns>A DbCommand that can be used to update an entry matching the parameters of the object provided into the database.
        /// No command will be returned if the object provided is not valid.</returns>
        public DbCommand ConstructUpdateCommand(Database db, ProductGrade productGrade)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateProductGrade");
			// The key is sent as input so that the procedure can find the row to change.
			db.AddInParameter(dbCommand, "productGradeID", DbType.Int32, productGrade.ProductGradeID);
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, productGrade.DivisionID);
            db.AddInParameter(dbCommand, "productID", DbType.Int32, productGrade.ProductID);
            db.AddInParameter(dbCommand, "gradeID", DbType.Int32, productGrade.GradeID);

			// The overload without a value is used when OrderNo is unset, so the parameter list
			// stays fixed and the procedure receives a null for it.
			if (!productGrade.OrderNo.HasValue)
			{
				db.AddInParameter(dbCommand, "orderNo", DbType.Int16);
			}
			else {
				db.AddInParameter(dbCommand, "orderNo", DbType.Int16, productGrade.OrderNo);
			}

			// Only a null reference selects the overload without a value. An empty string is sent
			// as it is.
			if (null == productGrade.UNNumber)
			{
				db.AddInParameter(dbCommand, "uNNumber", DbType.String);
			}
			else {
				db.AddInParameter(dbCommand, "uNNumber", DbType.String, productGrade.UNNumber);
			}

			if (!productGrade.Active.HasValue)
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean);
			}
			else {
				db.AddInParameter(dbCommand, "active", DbType.Boolean, productGrade.Active);
			}

			if (!productGrade.Flags.HasValue)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else {
				db.AddInParameter(dbCommand, "flags", DbType.Int32, productGrade.Flags);
			}

			if (!productGrade.CreatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else {
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, productGrade.CreatedOn);
			}

			if (null == productGrade.CreatedBy)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else {
				db.AddInParameter(dbCommand, "createdBy", DbType.String, productGrade.CreatedBy);
			}

			if (!productGrade.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else {
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, productGrade.LastUpdatedOn);
			}

			if (null == productGrade.LastUpdatedBy)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else {
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, productGrade.LastUpdatedBy);
			}

			if (null == productGrade.PackingGroup)
			{
				db.AddInParameter(dbCommand, "packingGroup", DbType.String);
			}
			else {
				db.AddInParameter(dbCommand, "packingGroup", DbType.String, productGrade.PackingGroup);
			}

			if (null == productGrade.ProductClass)
			{
				db.AddInParameter(dbCommand, "productClass", DbType.String);
			}
			else {
				db.AddInParameter(dbCommand, "productClass", DbType.String, productGrade.ProductClass);
			}

            return dbCommand;
        }

		/// <summary>
		/// Used to implement the translation from a database parameter to a business entity field name.
		/// </summary>
		/// <param name="dbParameter">A database parameter name.</param>
        /// <returns>The business entity field that the database parameter maps to.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The names must match the lower-camel names added in ConstructUpdateCommand. A
            // mismatch makes validation errors for that field throw ArgumentException.
            switch (dbParameter)
            {
                case "productGradeID":
                    return "ProductGradeID";
                case "divisionID":
                    return "DivisionID";
                case "productID":
                    return "ProductID";
                case "gradeID":
                    return "GradeID";
                case "orderNo":
                    return "OrderNo";
                case "uNNumber":
                    return "UNNumber";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "packingGroup":
                    return "PackingGroup";
                case "productClass":
                    return "ProductClass";
		        default:
		            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
