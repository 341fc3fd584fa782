/*
 * Holds one CFD detail line as a serializable entity: identifiers, product data, quantity and
 * money amounts, a tax flag, and several free-text fields. It is filled either by the
 * parameterized constructor or by FillData, which copies the current row of an open IDataReader
 * and maps DBNull to neutral defaults (Guid.Empty, empty string, 0, false, default DateTime). The
 * Date getter treats the default DateTime as unset and returns the current time instead. The nine
 * string properties from DateMotion to IndexPredial are set by neither the constructor nor
 * FillData, so they only change through their setters.
 */
using System;
using System.Data;

namespace UploadValidations.Utilities
{
	#region class DetailsCFD
	/// <summary>
	/// Derives from EntityBase and overrides its FillData. The Serializable attribute makes every
	/// private field below part of the serialized form.
	/// </summary>
	[Serializable]public class DetailsCFD: UploadValidations.Entities.EntityBase
    {
        private Guid detailsID;
        private Guid cfdid;
        private string productCode;
        private string unitName;
        /// <summary>
        /// Stored as decimal even though the parameterized constructor takes an Int32. The value
        /// widens implicitly, so 3 becomes 3m.
        /// </summary>
        private decimal count;
        private string description;
        private decimal priceUnit;
        private decimal discount;
        private bool causeIVA;
        private decimal amount;
        private string comments;
        private string landTaxAccount;
        private string numberMotion;
        /// <summary>
        /// The default DateTime equals DateTime.MinValue, and the Date getter uses that value to
        /// mean unset. A new instance, or one filled from a NULL Date column, reports DateTime.Now
        /// rather than MinValue.
        /// </summary>
        private DateTime date;
        private string customs;
        /// <summary>
        /// This field and the ones that follow through indexPredial stay null until their setters
        /// are called, because neither constructor nor FillData assigns them.
        /// </summary>
        private string dateMotion;
        private string motion;
        private string partCount;
        private string partUnits;
        private string partNoID;
        private string partDescription;
        private string partUnitValue;
        private string partAmount;
        private string indexPredial;

		/// <summary>
		/// Define un objeto de tipo DetailsCFD
		/// </summary>
        public DetailsCFD()
		{
            
		}

		/// <summary>
		/// Define un objeto de tipo DetailsCFD
		/// </summary>
		/// <param name="_DetailsID"></param>
		/// <param name="_CFDID"></param>
		/// <param name="_ProductCode"></param>
		/// <param name="_UnitName"></param>
		/// <param name="_Count"></param>
		/// <param name="_Description"></param>
		/// <param name="_PriceUnit"></param>
		/// <param name="_Discount"></param>
		/// <param name="_CauseIVA"></param>
		/// <param name="_Amount"></param>
		/// <param name="_Comments"></param>
		/// <param name="_LandTaxAccount"></param>
		/// <param name="_NumberMotion"></param>
		/// <param name="_Date"></param>
		/// <param name="_Customs"></param>
        public DetailsCFD(Guid _detailsID, Guid _cfdid, string _productCode, string _unitName, Int32 _count, string _description, decimal _priceUnit, decimal _discount, bool _causeIVA, decimal _amount, string _comments, string _landTaxAccount, string _numberMotion, DateTime _date, string _customs)
		{
			
			this.DetailsID = _detailsID;
			this.CFDID = _cfdid;
			this.ProductCode = _productCode;
			this.UnitName = _unitName;
			// The Int32 argument widens to decimal here, so fractional quantities can only be set
			// through the property afterwards.
			this.Count = _count;
			this.Description = _description;
			this.PriceUnit = _priceUnit;
			this.Discount = _discount;
			this.CauseIVA = _causeIVA;
			this.Amount = _amount;
			this.Comments = _comments;
			this.LandTaxAccount = _landTaxAccount;
			this.NumberMotion = _numberMotion;
			// Passing default(DateTime) here stores MinValue, and the Date getter then substitutes
			// the current time on each read.
			this.Date = _date;
			this.Customs = _customs;
		}

		#region Metodos

		/// <summary>
		/// Releases nothing. The entity holds only value-type fields and strings.
		/// </summary>
		public void Dispose()
		{
		}
		#endregion

		#region Propiedades

        /// <summary>
        /// Almacena el valor del DetailsID
        /// </summary>
        public Guid DetailsID
        {
            get { return this.detailsID; }
            set { this.detailsID = value; }
        }
        /// <summary>
        /// Almacena el valor del CFDID
        /// </summary>
        public Guid CFDID
        {
            get { return this.cfdid; }
            set { this.cfdid = value; }
        }
        /// <summary>
        /// Almacena el valor del ProductCode
        /// </summary>
        public string ProductCode
        {
            get { return this.productCode; }
            set { this.productCode = value; }
        }
        /// <summary>
        /// Almacena el valor del UnitName
        /// </summary>
        public string UnitName
        {
            get { return this.unitName; }
            set { this.unitName = value; }
        }
        /// <summary>
        /// Almacena el valor del Count
        /// </summary>
        public decimal Count
        {
            get { return this.count; }
            set { this.count = value; }
        }
        /// <summary>
        /// Almacena el valor del Description
        /// </summary>
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        /// <summary>
        /// Almacena el valor del PriceUnit
        /// </summary>
        public decimal PriceUnit
        {
            get { return this.priceUnit; }
            set { this.priceUnit = value; }
        }
        /// <summary>
        /// Almacena el valor del Discount
        /// </summary>
        public decimal Discount
        {
            get { return this.discount; }
            set { this.discount = value; }
        }
        /// <summary>
        /// Almacena el valor del CauseIVA
        /// </summary>
        public bool CauseIVA
        {
            get { return this.causeIVA; }
            set { this.causeIVA = value; }
        }
        /// <summary>
        /// Almacena el valor del Amount
        /// </summary>
        public decimal Amount
        {
            get { return this.amount; }
            set { this.amount = value; }
        }
        /// <summary>
        /// Almacena el valor del Comments
        /// </summary>
        public string Comments
        {
            get { return this.comments; }
            set { this.comments = value; }
        }
        /// <summary>
        /// Almacena el valor del LandTaxAccount
        /// </summary>
        public string LandTaxAccount
        {
            get { return this.landTaxAccount; }
            set { this.landTaxAccount = value; }
        }
        /// <summary>
        /// Almacena el valor del NumberMotion
        /// </summary>
        public string NumberMotion
        {
            get { return this.numberMotion; }
            set { this.numberMotion = value; }
        }
        /// <summary>
        /// Almacena el valor del Date
        /// </summary>
        public DateTime Date
        {
            // The check happens on every read, not once. While the field holds MinValue, two
            // successive reads can return different times. Any other stored value is returned
            // unchanged.
            get { return DateTime.MinValue == this.date ? DateTime.Now : this.date; }
            set { this.date = value; }
        }
        /// <summary>
        /// Almacena el valor del Customs
        /// </summary>
        public string Customs
        {
            get { return this.customs; }
            set { this.customs = value; }
        }

        /// <summary>
        /// Kept as raw text with no parsing. A date-like value here is not validated or converted
        /// to DateTime.
        /// </summary>
        public string DateMotion
        {
            get { return this.dateMotion; }
            set { this.dateMotion = value; }
        }

        public string Motion
        {
            get { return this.motion; }
            set { this.motion = value; }
        }

        public string PartCount
        {
            get { return this.partCount; }
            set { this.partCount = value; }
        }

        public string PartUnits
        {
            get { return this.partUnits; }
            set { this.partUnits = value; }
        }

        public string PartNoID
        {
            get { return this.partNoID; }
            set { this.partNoID = value; }
        }

        public string PartDescription
        {
            get { return this.partDescription; }
            set { this.partDescription = value; }
        }

        public string PartUnitValue
        {
            get { return this.partUnitValue; }
            set { this.partUnitValue = value; }
        }

        public string PartAmount
        {
            get { return this.partAmount; }
            set { this.partAmount = value; }
        }

        public string IndexPredial
        {
            get { return this.indexPredial; }
            set { this.indexPredial = value; }
        }

		#endregion

        #region Encapsuladores

        /// <summary>
        /// Llena la entidad con los datos del IDataReader
        /// </summary>
        /// <param name="readerInfo">IDataReader con los datos de la base de datos</param>
        public override void FillData(System.Data.IDataReader readerInfo)
        {
            // A null reader leaves every property at its current value, and no exception is
            // thrown.
            if (readerInfo != null)
            {
                // A closed reader is also skipped silently. When the reader is open, the caller
                // must already have moved it onto a row with Read, because FillData never advances
                // it.
                if (readerInfo.IsClosed == false)
                {
                    // Each cast below is an unboxing cast, so the column's runtime type must match
                    // exactly. A Guid column yields a Guid, and any other type throws
                    // InvalidCastException. DBNull maps to Guid.Empty.
                    this.DetailsID = (System.DBNull.Value == readerInfo["DetailsID"]) ? Guid.Empty : (Guid)readerInfo["DetailsID"];
                    this.CFDID = (System.DBNull.Value == readerInfo["CFDID"]) ? Guid.Empty : (Guid)readerInfo["CFDID"];
                    this.ProductCode = (System.DBNull.Value == readerInfo["ProductCode"]) ? string.Empty : (string)readerInfo["ProductCode"];
                    this.UnitName = (System.DBNull.Value == readerInfo["UnitName"]) ? string.Empty : (string)readerInfo["UnitName"];
                    // The column must come back as decimal. An integer-typed Count column would
                    // fail the unboxing cast, while NULL becomes 0.
                    this.Count = (System.DBNull.Value == readerInfo["Count"]) ? 0 : (Decimal)readerInfo["Count"];
                    this.Description = (System.DBNull.Value == readerInfo["Description"]) ? string.Empty : (string)readerInfo["Description"];
                    this.PriceUnit = (System.DBNull.Value == readerInfo["PriceUnit"]) ? 0 : (Decimal)readerInfo["PriceUnit"];
                    this.Discount = (System.DBNull.Value == readerInfo["Discount"]) ? 0 : (Decimal)readerInfo["Discount"];
                    // A NULL CauseIVA is read as false, so a missing flag is indistinguishable
                    // from a stored false.
                    this.CauseIVA = (System.DBNull.Value == readerInfo["CauseIVA"]) ? false : (bool)readerInfo["CauseIVA"];
                    this.Amount = (System.DBNull.Value == readerInfo["Amount"]) ? 0 : (Decimal)readerInfo["Amount"];
                    this.Comments = (System.DBNull.Value == readerInfo["Comments"]) ? string.Empty : (string)readerInfo["Comments"];
                    this.LandTaxAccount = (System.DBNull.Value == readerInfo["LandTaxAccount"]) ? string.Empty : (string)readerInfo["LandTaxAccount"];
                    this.NumberMotion = (System.DBNull.Value == readerInfo["NumberMotion"]) ? string.Empty : (string)readerInfo["NumberMotion"];
                    // new DateTime() equals DateTime.MinValue, so a NULL Date column makes the
                    // Date getter return the current time afterwards.
                    this.Date = (System.DBNull.Value == readerInfo["Date"]) ? new DateTime() : (DateTime)readerInfo["Date"];
                    // The reader copy ends here. DateMotion, Motion, the Part properties and
                    // IndexPredial are not read from the row and keep whatever values they already
                    // had.
                    this.Customs = (System.DBNull.Value == readerInfo["Customs"]) ? string.Empty : (string)readerInfo["Customs"];
                }
            }
        }
        #endregion
    }
	#endregion
}
