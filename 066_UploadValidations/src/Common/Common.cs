/*
 * Defines three serializable data entities, for customers, offices and taxation records, each
 * derived from EntityBase and filled either through its constructors and property setters or from
 * one database row via its FillData override. Each FillData first checks that the reader is
 * non-null and open, then reads a fixed set of required columns by name, turning DBNull into a
 * default (Guid.Empty, empty string, 0, false or Decimal.Zero). Extra descriptive columns are read
 * only when the inherited HasColumn reports them, so one entity can serve queries with and without
 * joined name columns. The reader must already be positioned on a row, because IDataReader
 * indexing reads the current record.
 */
using System;
using System.Collections.Generic;

namespace UploadValidations.Common
{
    #region customer

    /// <summary>
    /// Customer entity.
    /// </summary>
    [Serializable()]
    public class Customers : UploadValidations.Entities.EntityBase
    {
        /// <summary>
        /// The twenty fields from customerID to type are the ones the full constructor and FillData
        /// set. No property validates, trims or converts its value, so whatever a caller or the
        /// reader supplies is stored exactly as given.
        /// </summary>
        private Guid customerID;
        private string rfcid;
        private string socialReason;
        private string rfc;
        private string street;
        private string externalNumber;
        private string internalNumber;
        private string neighborhood;
        private string zipCode;
        private string city;
        private int town;
        private string reference;
        private string phone1;
        private string phone2;
        private string phone3;
        private string email;
        private int priceID;
        private decimal discounts;
        private bool consult;
        private bool type;
        /// <summary>
        /// These four fields are not constructor parameters. FillData fills them only from optional
        /// columns, with one fallback for the country name, so they can stay null or 0 after a
        /// successful fill.
        /// </summary>
        private String townName;
        private String stateName;
        private String countryName;
        private int stateID;

        /// <summary>
        /// Neither constructor nor FillData sets these four object references. They stay null until
        /// a caller assigns them through the matching properties, so code that reads them must
        /// allow for null.
        /// </summary>
        private TaxPayers taxPayers;
        private UploadValidations.Utilities.Towns customerTown;
        private UploadValidations.Utilities.States customerState;
        private UploadValidations.Utilities.Countries customerCountry;
            
        /// <summary>
        /// After this constructor every string field is null, while FillData turns DBNull into an
        /// empty string. A null string therefore shows a value that was never loaded, and an empty
        /// one shows a loaded database null.
        /// </summary>
        public Customers()
        {
        }
        /// <summary>
        /// Initializes a new instance of the Customer class.
        /// </summary>
        public Customers(
            Guid _customerID, 
            string _rfcid, 
            string _socialReason, 
            string _rfc, 
            string _street, 
            string _externalNumber, 
            string _internalNumber, 
            string _neighborhood, 
            string _zipCode, 
            string _city,
            int _town,
            string _reference,
            string _phone1,
            string _phone2,
            string _phone3,
            string _email,
            int _priceID,
            decimal _discounts,
            bool _consult,
            bool _type)
        {
            // Values go through the public properties rather than the fields, so logic added to a
            // setter later also applies here. TownName, StateName, CountryName, StateID and the
            // four object references are not set and keep their defaults.
            this.CustomerID = _customerID;
            this.RFCID = _rfcid;
            this.SocialReason = _socialReason;
            this.RFC = _rfc;
            this.Street = _street;
            this.ExternalNumber = _externalNumber;
            this.InternalNumber = _internalNumber;
            this.Neighborhood = _neighborhood;
            this.ZipCode = _zipCode;
            this.City = _city;
            this.Town = _town;
            this.Reference = _reference;
            this.Phone1 = _phone1;
            this.Phone2 = _phone2;
            this.Phone3 = _phone3;
            this.Email = _email;
            this.PriceID = _priceID;
            this.Discounts = _discounts;
            this.Consult = _consult;
            this.Type = _type;
        }

        /// <summary>
        /// The body is empty, so calling Dispose releases nothing and leaves every field as it was;
        /// the instance stays fully usable afterwards.
        /// </summary>
        public void Dispose()
        {
        }
        #region Propiedades

        public Guid CustomerID
        {
            get { return customerID; }
            set { customerID = value; }
        }
        public string RFCID
        {
            get { return rfcid; }
            set { rfcid = value; }
        }
        public string SocialReason
        {
            get { return socialReason; }
            set { socialReason = value; }
        }
        public string RFC
        {
            get { return rfc; }
            set { rfc = value; }
        }
        public string Street
        {
            get { return street; }
            set { street = value; }
        }
        public string ExternalNumber
        {
            get { return externalNumber; }
            set { externalNumber = value; }
        }
        public string InternalNumber
        {
            get { return internalNumber; }
            set { internalNumber = value; }
        }
        public string Neighborhood
        {
            get { return neighborhood; }
            set { neighborhood = value; }
        }
        public string ZipCode
        {
            get { return zipCode; }
            set { zipCode = value; }
        }
        public string City
        {
            get { return city; }
            set { city = value; }
        }
        public int Town
        {
            get { return town; }
            set { town = value; }
        }
        public string Reference
        {
            get { return reference; }
            set { reference = value; }
        }
        public string Phone1
        {
            get { return phone1; }
            set { phone1 = value; }
        }
        public string Phone2
        {
            get { return phone2; }
            set { phone2 = value; }
        }
        public string Phone3
        {
            get { return phone3; }
            set { phone3 = value; }
        }
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        public int PriceID
        {
            get { return priceID; }
            set { priceID = value; }
        }
        public decimal Discounts
        {
            get { return discounts; }
            set { discounts = value; }
        }
        public bool Consult
        {
            get { return consult; }
            set { consult = value; }
        }
        public bool Type
        {
            get { return type; }
            set { type = value; }
        }

        #endregion

        #region Methods to fill Entity

        /// <summary>
        /// Method to fill entity values
        /// </summary>
        /// <param name="readerInfo">IDataReader</param>
        public override void FillData(System.Data.IDataReader readerInfo)
        {
            // A null or closed reader makes the method return without an exception and without
            // changing anything. An entity reused across fills then keeps its previous values,
            // with no sign that nothing was loaded.
            if (readerInfo != null)
            {
                if (!readerInfo.IsClosed)
                {
                    // Required columns are read without a HasColumn check, so every result set
                    // passed here must contain all twenty of them. Each value is cast by unboxing,
                    // so the boxed type must match exactly: this column must hold a Guid, and a
                    // string column holding a number would throw InvalidCastException.
                    this.CustomerID = (System.DBNull.Value == readerInfo["CustomerID"]) ? Guid.Empty : (System.Guid)readerInfo["CustomerID"];
                    this.RFCID = (System.DBNull.Value == readerInfo["RFCID"]) ? string.Empty : (string)readerInfo["RFCID"];
                    this.SocialReason = (System.DBNull.Value == readerInfo["SocialReason"]) ? string.Empty : (string)readerInfo["SocialReason"];
                    this.RFC = (System.DBNull.Value == readerInfo["RFC"]) ? string.Empty : (string)readerInfo["RFC"];
                    this.Street = (System.DBNull.Value == readerInfo["Street"]) ? string.Empty : (string)readerInfo["Street"];
                    this.ExternalNumber = (System.DBNull.Value == readerInfo["ExternalNumber"]) ? string.Empty : (string)readerInfo["ExternalNumber"];
                    this.InternalNumber = (System.DBNull.Value == readerInfo["InternalNumber"]) ? string.Empty : (string)readerInfo["InternalNumber"];
                    this.Neighborhood = (System.DBNull.Value == readerInfo["Neighborhood"]) ? string.Empty : (string)readerInfo["Neighborhood"];
                    this.ZipCode = (System.DBNull.Value == readerInfo["ZipCode"]) ? string.Empty : (string)readerInfo["ZipCode"];
                    this.City = (System.DBNull.Value == readerInfo["City"]) ? string.Empty : (string)readerInfo["City"];
                    // Town and PriceID become 0 when the column is DBNull, so 0 cannot tell a
                    // stored zero from a missing value. A bigint or smallint column would fail the
                    // (int) unboxing cast, even for a small value such as 7.
                    this.Town = (System.DBNull.Value == readerInfo["Town"]) ? 0 : (int)readerInfo["Town"];
                    this.Reference = (System.DBNull.Value == readerInfo["Reference"]) ? string.Empty : (string)readerInfo["Reference"];
                    this.Phone1 = (System.DBNull.Value == readerInfo["Phone1"]) ? string.Empty : (string)readerInfo["Phone1"];
                    this.Phone2 = (System.DBNull.Value == readerInfo["Phone2"]) ? string.Empty : (string)readerInfo["Phone2"];
                    this.Phone3 = (System.DBNull.Value == readerInfo["Phone3"]) ? string.Empty : (string)readerInfo["Phone3"];
                    this.Email = (System.DBNull.Value == readerInfo["Email"]) ? string.Empty : (string)readerInfo["Email"];
                    this.PriceID = (System.DBNull.Value == readerInfo["PriceID"]) ? 0 : (int)readerInfo["PriceID"];
                    // A DBNull Discounts becomes 0m, and a boxed 12.5m is kept as 12.5m. A float
                    // or double column holding 12.5 would throw, because unboxing to decimal needs
                    // a boxed decimal.
                    this.Discounts = (System.DBNull.Value == readerInfo["Discounts"]) ? Decimal.Zero : (decimal)readerInfo["Discounts"];
                    // Consult and Type default to false on DBNull, which looks the same as a
                    // stored false.
                    this.Consult = (System.DBNull.Value == readerInfo["Consult"]) ? false : (bool)readerInfo["Consult"];
                    this.Type = (System.DBNull.Value == readerInfo["Type"]) ? false : (bool)readerInfo["Type"];
                    // Checking HasColumn first lets queries that do not join town, state or
                    // country names reuse this method. When a column is absent, the property keeps
                    // whatever value it already had, possibly null.
                    if (HasColumn(readerInfo, "TownName"))
                        this.TownName = (System.DBNull.Value == readerInfo["TownName"]) ? string.Empty : (string)readerInfo["TownName"];
                    if (HasColumn(readerInfo, "StateName"))
                        this.StateName = (System.DBNull.Value == readerInfo["StateName"]) ? string.Empty : (string)readerInfo["StateName"];
                    if (HasColumn(readerInfo, "CountryName"))
                        this.CountryName = (System.DBNull.Value == readerInfo["CountryName"]) ? string.Empty : (string)readerInfo["CountryName"];
                    // This runs when CountryName is still null or empty: the column was absent and
                    // never set, it held DBNull (now empty string), or it held an empty string.
                    // For example, a row with CountryName DBNull and Country equal to a name ends
                    // with that name. The Country column is read without a HasColumn check, so any
                    // result set reaching this fallback must contain it.
                    if (CountryName == null || CountryName == "")
                        this.CountryName = (System.DBNull.Value == readerInfo["Country"]) ? string.Empty : (string)readerInfo["Country"];
                    // StateID stays at its earlier value, 0 on a new instance, when the column is
                    // absent. It is set to 0 when the column holds DBNull.
                    if (HasColumn(readerInfo, "StateID"))
                        this.StateID = (System.DBNull.Value == readerInfo["StateID"]) ? 0 : (int)readerInfo["StateID"];
                }
            }
        }
        #endregion

        #region Methods for Validations

        /// <summary>
        /// Builds an instance with only RFC set through its property. Every other field keeps its
        /// language default: null strings, 0 numbers, Guid.Empty, false and null references.
        /// </summary>
        public Customers(string _rfc)
        {
            RFC = _rfc;
        }

        /// <summary>
        /// Only FillData fills these three names from the current row, with CountryName able to
        /// fall back to the Country column. The constructors never set them.
        /// </summary>
        public string TownName
        {
            get { return townName; }
            set { townName = value; }
        }
        public string StateName
        {
            get { return stateName; }
            set { stateName = value; }
        }
        public string CountryName
        {
            get { return countryName; }
            set { countryName = value; }
        }

        /// <summary>
        /// The reference is stored and returned as given, with no copy and no null check.
        /// </summary>
        public TaxPayers TaxPayers
        {
            get
            {
                return taxPayers;
            }
            set
            {
                taxPayers = value;
            }
        }
        public Utilities.Towns CustomerTown
        {
            get
            {
                return customerTown;
            }
            set
            {
                customerTown = value;
            }
        }
        public Utilities.States CustomerState
        {
            get
            {
                return customerState;
            }
            set
            {
                customerState = value;
            }
        }
        public Utilities.Countries CustomerCountry
        {
            get
            {
                return customerCountry;
            }
            set
            {
                customerCountry = value;
            }
        }
        /// <summary>
        /// It is filled only from an optional StateID column, and no constructor takes it as a
        /// parameter.
        /// </summary>
        public int StateID
        {
            get { return stateID; }
            set { stateID = value; }
        }
        #endregion
    }
    #endregion

    #region Offices

    /// <summary>
    /// Office entity.
    /// </summary>
    [Serializable()]
    public class Offices : UploadValidations.Entities.EntityBase
    {
        /// <summary>
        /// FillData fills these display names only when the matching columns exist. Unlike
        /// Customers, there is no fallback to a Country column, so CountryName stays null when its
        /// column is absent.
        /// </summary>
        private String townName;
        private String stateName;
        private String countryName;

        /// <summary>
        /// These fifteen fields line up one-to-one with the full constructor's parameters and with
        /// the required columns in FillData.
        /// </summary>
        private Guid officeID;
        private string rfcid;
        private string name;
        private bool type;
        private string street;
        private string externalNumber;
        private string internalNumber;
        private string neighborhood;
        private string city;
        private int town;
        private string zipCode;
        private string email;
        private string phone;
        private string fax;
        private bool status;

        public String TownName
        {
            get { return townName; }
            set { townName = value; }
        }
        public String StateName
        {
            get { return stateName; }
            set { stateName = value; }
        }
        public String CountryName
        {
            get { return countryName; }
            set { countryName = value; }
        }

        /// <summary>
        /// Leaves strings null, Town 0, OfficeID as Guid.Empty and both flags false until FillData
        /// or the setters run.
        /// </summary>
        public Offices()
        {
        }
        /// <summary>
        /// Initializes a new instance of the Office class.
        /// </summary>
        public Offices(
            Guid _officeID, 
            string _rfcid, 
            string _name, 
            bool _type, 
            string _street, 
            string _externalNumber, 
            string _internalNumber, 
            string _neighborhood, 
            string _city, 
            int _town, 
            string _zipCode, 
            string _email, 
            string _phone, 
            string _fax, 
            bool _status)
        {
            // Assignments go through the properties. The three display names are not parameters
            // and remain null after this constructor.
            this.OfficeID = _officeID;
            this.RFCID = _rfcid;
            this.Name = _name;
            this.Type = _type;
            this.Street = _street;
            this.ExternalNumber = _externalNumber;
            this.InternalNumber = _internalNumber;
            this.Neighborhood = _neighborhood;
            this.City = _city;
            this.Town = _town;
            this.ZipCode = _zipCode;
            this.Email = _email;
            this.Phone = _phone;
            this.Fax = _fax;
            this.Status = _status;
        }

        /// <summary>
        /// Empty body: nothing is released and the instance remains usable.
        /// </summary>
        public void Dispose()
        {
        }
        #region Properties

        public Guid OfficeID
        {
            get { return officeID; }
            set { officeID = value; }
        }
        public string RFCID
        {
            get { return rfcid; }
            set { rfcid = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public bool Type
        {
            get { return type; }
            set { type = value; }
        }
        public string Street
        {
            get { return street; }
            set { street = value; }
        }
        public string ExternalNumber
        {
            get { return externalNumber; }
            set { externalNumber = value; }
        }
        public string InternalNumber
        {
            get { return internalNumber; }
            set { internalNumber = value; }
        }
        public string Neighborhood
        {
            get { return neighborhood; }
            set { neighborhood = value; }
        }
        public string City
        {
            get { return city; }
            set { city = value; }
        }
        public int Town
        {
            get { return town; }
            set { town = value; }
        }
        public string ZipCode
        {
            get { return zipCode; }
            set { zipCode = value; }
        }
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }
        public string Fax
        {
            get { return fax; }
            set { fax = value; }
        }
        public bool Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion
        #region Methods to fill Entity

        /// <summary>
        /// Method to fill entity values
        /// </summary>
        /// <param name="readerInfo">IDataReader</param>
        public override void FillData(System.Data.IDataReader readerInfo)
        {
            // A null or closed reader leaves every field unchanged, and the caller gets no
            // indication of it.
            if (readerInfo != null)
            {
                if (!readerInfo.IsClosed)
                {
                    // All fifteen of these columns must exist in the result set, and each must
                    // hold exactly the boxed type being cast. A Guid for OfficeID, an int for Town
                    // and bool values for Type and Status are examples; any other boxed type
                    // throws InvalidCastException.
                    this.OfficeID = (System.DBNull.Value == readerInfo["OfficeID"]) ? Guid.Empty : (System.Guid)readerInfo["OfficeID"];
                    this.RFCID = (System.DBNull.Value == readerInfo["RFCID"]) ? string.Empty : (string)readerInfo["RFCID"];
                    this.Name = (System.DBNull.Value == readerInfo["Name"]) ? string.Empty : (string)readerInfo["Name"];
                    this.Type = (System.DBNull.Value == readerInfo["Type"]) ? false : (bool)readerInfo["Type"];
                    this.Street = (System.DBNull.Value == readerInfo["Street"]) ? string.Empty : (string)readerInfo["Street"];
                    this.ExternalNumber = (System.DBNull.Value == readerInfo["ExternalNumber"]) ? string.Empty : (string)readerInfo["ExternalNumber"];
                    this.InternalNumber = (System.DBNull.Value == readerInfo["InternalNumber"]) ? string.Empty : (string)readerInfo["InternalNumber"];
                    this.Neighborhood = (System.DBNull.Value == readerInfo["Neighborhood"]) ? string.Empty : (string)readerInfo["Neighborhood"];
                    this.City = (System.DBNull.Value == readerInfo["City"]) ? string.Empty : (string)readerInfo["City"];
                    this.Town = (System.DBNull.Value == readerInfo["Town"]) ? 0 : (int)readerInfo["Town"];
                    this.ZipCode = (System.DBNull.Value == readerInfo["ZipCode"]) ? string.Empty : (string)readerInfo["ZipCode"];
                    this.Email = (System.DBNull.Value == readerInfo["Email"]) ? string.Empty : (string)readerInfo["Email"];
                    this.Phone = (System.DBNull.Value == readerInfo["Phone"]) ? string.Empty : (string)readerInfo["Phone"];
                    this.Fax = (System.DBNull.Value == readerInfo["Fax"]) ? string.Empty : (string)readerInfo["Fax"];
                    // DBNull becomes false, so an office with no stored status reads the same as
                    // one stored as false.
                    this.Status = (System.DBNull.Value == readerInfo["Status"]) ? false :  (bool)readerInfo["Status"];
                    // The optional name columns are read only when present; when absent, the
                    // earlier values of these properties are kept.
                    if (HasColumn(readerInfo, "TownName"))
                        this.TownName = (System.DBNull.Value == readerInfo["TownName"]) ? string.Empty : (string)readerInfo["TownName"];
                    if (HasColumn(readerInfo, "StateName"))
                        this.StateName = (System.DBNull.Value == readerInfo["StateName"]) ? string.Empty : (string)readerInfo["StateName"];
                    if (HasColumn(readerInfo, "CountryName"))
                        this.CountryName = (System.DBNull.Value == readerInfo["CountryName"]) ? string.Empty : (string)readerInfo["CountryName"];
                }
            }
        }
        #endregion
    }
    #endregion

    #region Taxation

    /// <summary>
    /// Taxation entity.
    /// </summary>
    [Serializable()]
    public class Taxation : UploadValidations.Entities.EntityBase
    {
        /// <summary>
        /// These extra fields are filled only from optional reader columns, and the constructor
        /// does not take them, so they may stay null or 0.
        /// </summary>
        private String typeCFDName;
        private String name;
        private String fullName;
        private int typeID;
        private decimal amount;
        private string efectName;
        private String taxName;
        /// <summary>
        /// No code in this class creates the list, so it stays null until a caller assigns one.
        /// Iterating it without a null check throws.
        /// </summary>
        private List<UploadValidations.Partials.Taxation_TypeCFD> taxation_TypeCFDList;

        /// <summary>
        /// These seven fields are the ones the full constructor sets and the required columns
        /// FillData always reads.
        /// </summary>
        private Guid taxationID;
        private int categoryID;
        private int taxID;
        private decimal tax;
        private string rfc;
        private Guid effectID;
        private bool active;
        public String TaxName
        {
            get { return taxName; }
            set { taxName = value; }
        }

        public string EfectName
        {
            get { return efectName; }
            set { efectName = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string TypeCFDName
        {
            get { return typeCFDName; }
            set { typeCFDName = value; }
        }
        public string FullName
        {
            get { return fullName; }
            set { fullName = value; }
        }
        public List<UploadValidations.Partials.Taxation_TypeCFD> Taxation_TypeCFDList
        {
            get { return taxation_TypeCFDList; }
            set { taxation_TypeCFDList = value; }
        }
        public int TypeID
        {
            get { return typeID; }
            set { typeID = value; }
        }
        /// <summary>
        /// Neither the constructor nor FillData sets Amount. It holds only what a caller assigns
        /// and is 0 otherwise.
        /// </summary>
        public decimal Amount
        {
            get { return amount; }
            set { amount = value; }
        }

        /// <summary>
        /// Leaves both Guids empty, numbers 0, strings and the list null, and Active false.
        /// </summary>
        public Taxation()
        {
        }
        /// <summary>
        /// Initializes a new instance of the Taxation class.
        /// </summary>
        public Taxation(
            Guid _taxationID, 
            int _categoryID, 
            int _taxID, 
            decimal _tax, 
            string _rfc, 
            Guid _effectID, 
            bool _active)
        {
            // Only the seven core fields are assigned. Name, FullName, TypeCFDName, TypeID,
            // EfectName, TaxName, Amount and the list keep their defaults.
            this.TaxationID = _taxationID;
            this.CategoryID = _categoryID;
            this.TaxID = _taxID;
            this.Tax = _tax;
            this.RFC = _rfc;
            this.EffectID = _effectID;
            this.Active = _active;
        }

        /// <summary>
        /// Empty body; calling it changes nothing.
        /// </summary>
        public void Dispose()
        {
        }
        #region Properties

        public Guid TaxationID
        {
            get { return taxationID; }
            set { taxationID = value; }
        }
        public int CategoryID
        {
            get { return categoryID; }
            set { categoryID = value; }
        }
        public int TaxID
        {
            get { return taxID; }
            set { taxID = value; }
        }
        public decimal Tax
        {
            get { return tax; }
            set { tax = value; }
        }
        public string RFC
        {
            get { return rfc; }
            set { rfc = value; }
        }
        public Guid EffectID
        {
            get { return effectID; }
            set { effectID = value; }
        }
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }
        #endregion

        #region Methods to fill Entity

        /// <summary>
        /// Method to fill entity values
        /// </summary>
        /// <param name="readerInfo">IDataReader</param>
        public override void FillData(System.Data.IDataReader readerInfo)
        {
            // Returns silently for a null or closed reader, so earlier values survive.
            if (readerInfo != null)
            {
                if (!readerInfo.IsClosed)
                {
                    // These seven columns must all be present. TaxationID and EffectID must hold
                    // boxed Guid values, and DBNull in either becomes Guid.Empty.
                    this.TaxationID = (System.DBNull.Value == readerInfo["TaxationID"]) ? Guid.Empty : (System.Guid)readerInfo["TaxationID"];
                    this.CategoryID = (System.DBNull.Value == readerInfo["CategoryID"]) ? 0 : (int)readerInfo["CategoryID"];
                    this.TaxID = (System.DBNull.Value == readerInfo["TaxID"]) ? 0 : (int)readerInfo["TaxID"];
                    // A DBNull Tax becomes Decimal.Zero, so a missing amount and a stored zero
                    // both read as 0. The column must hold a boxed decimal for the cast to
                    // succeed.
                    this.Tax = (System.DBNull.Value == readerInfo["Tax"]) ? Decimal.Zero : (decimal)readerInfo["Tax"];
                    this.RFC = (System.DBNull.Value == readerInfo["RFC"]) ? string.Empty : (string)readerInfo["RFC"];
                    this.EffectID = (System.DBNull.Value == readerInfo["EffectID"]) ? Guid.Empty : (System.Guid)readerInfo["EffectID"];
                    // DBNull becomes false, so a record with no Active value reads as inactive.
                    this.Active = (System.DBNull.Value == readerInfo["Active"]) ? false :  (bool)readerInfo["Active"];
                    // Each descriptive column is read only when HasColumn finds it, so a query may
                    // return any subset of them. An absent column leaves the property unchanged.
                    if (HasColumn(readerInfo, "FullName"))
                        this.FullName = (System.DBNull.Value == readerInfo["FullName"]) ? string.Empty : (string)readerInfo["FullName"];
                    if (HasColumn(readerInfo, "Name"))
                        this.Name = (System.DBNull.Value == readerInfo["Name"]) ? string.Empty : (string)readerInfo["Name"];
                    if (HasColumn(readerInfo, "TypeCFDName"))
                        this.TypeCFDName = (System.DBNull.Value == readerInfo["TypeCFDName"]) ? string.Empty : (string)readerInfo["TypeCFDName"];
                    // TypeID becomes 0 on DBNull and keeps its earlier value when the column is
                    // absent. The column must hold a boxed int, or the cast throws.
                    if (HasColumn(readerInfo, "TypeID"))
                        this.TypeID = (System.DBNull.Value == readerInfo["TypeID"]) ? 0 : (int)readerInfo["TypeID"];
                    if (HasColumn(readerInfo, "EfectName"))
                        this.EfectName = (System.DBNull.Value == readerInfo["EfectName"]) ? string.Empty : (string)readerInfo["EfectName"];
                    if (HasColumn(readerInfo, "TaxName"))
                        this.TaxName = (System.DBNull.Value == readerInfo["TaxName"]) ? string.Empty : (string)readerInfo["TaxName"];
                }
            }
        }
        #endregion
    }
    #endregion
}
