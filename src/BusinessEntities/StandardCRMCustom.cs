/*
 * Holds a flat set of CRM values for one element of a standard, with no ID of its own and no
 * logic.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardCRMCustom
    {
        public int StandardID { get; set; }
        public string ElementSymbol { get; set; }
        public string CertifiedValue { get; set; }
        /// <summary>
        /// The unit IDs and SigFigure are plain ints, unlike the int? units in StandardCRM, so they
        /// read 0 when unset.
        /// </summary>
        public int CertifiedValueUnitID { get; set; }
        public string NominalValue { get; set; }
        public int NominalValueUnitID { get; set; }
        public string UnCertifiedValue { get; set; }
        public int UnCertifiedValueUnitID { get; set; }
        /// <summary>
        /// A string, while StandardCRM.OxideFactor is a double.
        /// </summary>
        public string Oxfactor { get; set; }
        public bool HasCertified { get; set; }
        public string DetectionLimit { get; set; }
        public string ResultIncrement { get; set; }
        public int SigFigure { get; set; }
        public string DigestCode { get; set; }
    }
}
