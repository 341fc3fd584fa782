/*
 * Holds a taxpayer record: identification, address, contact data, certificate and key material,
 * and display names for its town, state and country. FillData copies one IDataReader row into the
 * properties. It turns database nulls into empty strings, zero or null arrays, and reads the three
 * name columns only when the result set includes them, checked with EntityBase.HasColumn. The
 * argument constructor fills the same core fields directly, leaving City, the hashes, PFX and the
 * display names unset.
 */
using System;
using System.Data;
using UploadValidations.Entities;
using UploadValidations.Utilities;

namespace UploadValidations.Common
{
    [Serializable]
    public class TaxPayers : EntityBase
    {
        /// <summary>
        /// The three display names are set by FillData only when matching columns exist; otherwise
        /// they keep their earlier value, null on a new object.
        /// </summary>
        private string _townName;
        private string _stateName;
        private string _countryName;
        /// <summary>
        /// Town and StateID are set by neither FillData nor either constructor; only direct
        /// assignment changes them.
        /// </summary>
        private Towns _town;
        private int _stateID;
        #region General

        /// <summary>
        /// Nombre del municipio
        /// </summary>
        public string TownName
        {
            get { return _townName; }
            set { _townName = value; }
        }

        /// <summary>
        /// Nombre del estado
        /// </summary>
        public string StateName
        {
            get { return _stateName; }
            set { _stateName = value; }
        }

        /// <summary>
        /// Nombre del país
        /// </summary>
        public string CountryName
        {
            get { return _countryName; }
            set { _countryName = value; }
        }

        /// <summary>
        /// Obtiene o establece el municipio
        /// </summary>
        public Towns Town
        {
            get { return _town; }
            set { _town = value; }
        }

        public int StateID
        {
            get { return _stateID; }
            set { _stateID = value; }
        }
        #endregion General

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public TaxPayers() { }

        /// <summary>
        /// City, HashCertificate, HashKey, PFX and the display names are not among the parameters
        /// and stay at their defaults.
        /// </summary>
        public TaxPayers(string _rfc, string _socialReason, string _web, string _street, string _externalNumber,
                         string _internalNumber, string _neighborhood, int _townID, string _zipCode, string _email,
                         string _phone, string _fax, byte[] _logo, byte[] _seal, string _password, string _certificate,
                         string _privateKey, string _senderSealNumber)
        {
            RFC = _rfc;
            SocialReason = _socialReason;
            Web = _web;
            Street = _street;
            ExternalNumber = _externalNumber;
            InternalNumber = _internalNumber;
            Neighborhood = _neighborhood;
            TownID = _townID;
            ZipCode = _zipCode;
            Email = _email;
            Phone = _phone;
            Fax = _fax;
            Logo = _logo;
            Seal = _seal;
            Password = _password;
            Certificate = _certificate;
            PrivateKey = _privateKey;
            SenderSealNumber = _senderSealNumber;
        }

        /// <summary>
        /// Empty body: calling it releases nothing and changes no state.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// RFC
        /// </summary>
        public string RFC
        {
            get { return _rfc; }
            set { _rfc = value; }
        }
        /// <summary>
        /// After FillData this is never null, because a DBNull RFC column becomes string.Empty; on
        /// a new object it starts null.
        /// </summary>
        private string _rfc;

        /// <summary>
        /// Razon social
        /// </summary>
        public string SocialReason
        {
            get { return _socialReason; }
            set { _socialReason = value; }
        }
        private string _socialReason;

        /// <summary>
        /// Url Web
        /// </summary>
        public string Web
        {
            get { return _web; }
            set { _web = value; }
        }
        private string _web;

        /// <summary>
        /// Calle
        /// </summary>
        public string Street
        {
            get { return _street; }
            set { _street = value; }
        }
        private string _street;

        /// <summary>
        /// Número exterior
        /// </summary>
        public string ExternalNumber
        {
            get { return _externalNumber; }
            set { _externalNumber = value; }
        }
        private string _externalNumber;

        /// <summary>
        /// Número interior
        /// </summary>
        public string InternalNumber
        {
            get { return _internalNumber; }
            set { _internalNumber = value; }
        }
        private string _internalNumber;

        /// <summary>
        /// Colonia
        /// </summary>
        public string Neighborhood
        {
            get { return _neighborhood; }
            set { _neighborhood = value; }
        }
        private string _neighborhood;

        /// <summary>
        /// Nombre de la ciudad
        /// </summary>
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }
        /// <summary>
        /// Filled from the City column by FillData, but not by the argument constructor.
        /// </summary>
        private string _city;

        /// <summary>
        /// Identificador de municipio
        /// </summary>
        public int TownID
        {
            get { return _townID; }
            set { _townID = value; }
        }
        /// <summary>
        /// FillData maps a DBNull TownID to 0, so 0 after a load stands for no town.
        /// </summary>
        private int _townID;

        /// <summary>
        /// Código postal
        /// </summary>
        public string ZipCode
        {
            get { return _zipCode; }
            set { _zipCode = value; }
        }
        private string _zipCode;

        /// <summary>
        /// Correo electrónico
        /// </summary>
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        private string _email;

        /// <summary>
        /// Teléfono
        /// </summary>
        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        private string _phone;

        /// <summary>
        /// Fax
        /// </summary>
        public string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }
        private string _fax;

        /// <summary>
        /// Logo del Emisor
        /// </summary>
        public byte[] Logo
        {
            get { return _logo; }
            set { _logo = value; }
        }
        /// <summary>
        /// Logo, Seal and PFX hold null rather than an empty array when their column is DBNull.
        /// </summary>
        private byte[] _logo;

        /// <summary>
        /// Sello digital o imagen que se deseea incluir del Emisor
        /// </summary>
        public byte[] Seal
        {
            get { return _seal; }
            set { _seal = value; }
        }
        private byte[] _seal;

        /// <summary>
        /// Contraseña del Emisor
        /// </summary>
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        private string _password;

        /// <summary>
        /// Certificado del Emisor
        /// </summary>
        public string Certificate
        {
            get { return _certificate; }
            set { _certificate = value; }
        }
        private string _certificate;

        /// <summary>
        /// Llave privada del Emisor
        /// </summary>
        public string PrivateKey
        {
            get { return _privateKey; }
            set { _privateKey = value; }
        }
        private string _privateKey;

        /// <summary>
        /// Número de serie del Emisor
        /// </summary>
        public string SenderSealNumber
        {
            get { return _senderSealNumber; }
            set { _senderSealNumber = value; }
        }
        private string _senderSealNumber;

        public string HashCertificate
        {
            get { return _hashCertificate; }
            set { _hashCertificate = value; }
        }
        /// <summary>
        /// HashCertificate and HashKey are filled only by FillData or direct assignment.
        /// </summary>
        private string _hashCertificate;

        public string HashKey
        {
            get { return _hashKey; }
            set { _hashKey = value; }
        }
        private string _hashKey;

        public byte[] PFX
        {
            get { return _pfx; }
            set { _pfx = value; }
        }
        private byte[] _pfx;
        #endregion Properties
        /// <summary>
        /// A null or closed reader leaves the object unchanged. Every core column must exist in the
        /// result set and hold the cast type (string, int or byte[]). A missing column makes the
        /// name indexer throw, and a value of another type throws InvalidCastException, with the
        /// properties set before that point already overwritten.
        /// </summary>
        public override void FillData(IDataReader readerInfo)
        {
            if (readerInfo == null) return;
            if (readerInfo.IsClosed) return;

            // Each line compares against DBNull.Value before casting, so a NULL column becomes
            // string.Empty instead of failing the cast; for example, RFC NULL gives RFC =
            // string.Empty.
            RFC = DBNull.Value == readerInfo["RFC"] ? string.Empty : (string)readerInfo["RFC"];
            SocialReason = DBNull.Value == readerInfo["SocialReason"] ? string.Empty : (string)readerInfo["SocialReason"];
            Web = DBNull.Value == readerInfo["Web"] ? string.Empty : (string)readerInfo["Web"];
            Street = DBNull.Value == readerInfo["Street"] ? string.Empty : (string)readerInfo["Street"];
            ExternalNumber = DBNull.Value == readerInfo["ExternalNumber"] ? string.Empty : (string)readerInfo["ExternalNumber"];
            InternalNumber = DBNull.Value == readerInfo["InternalNumber"] ? string.Empty : (string)readerInfo["InternalNumber"];
            Neighborhood = DBNull.Value == readerInfo["Neighborhood"] ? string.Empty : (string)readerInfo["Neighborhood"];
            City = DBNull.Value == readerInfo["City"] ? string.Empty : (string)readerInfo["City"];
            // Unboxed with (int), so the column must come back as Int32; a value of another
            // numeric type throws.
            TownID = DBNull.Value == readerInfo["TownID"] ? 0 : (int)readerInfo["TownID"];
            ZipCode = DBNull.Value == readerInfo["ZipCode"] ? string.Empty : (string)readerInfo["ZipCode"];
            Email = DBNull.Value == readerInfo["Email"] ? string.Empty : (string)readerInfo["Email"];
            Phone = DBNull.Value == readerInfo["Phone"] ? string.Empty : (string)readerInfo["Phone"];
            Fax = DBNull.Value == readerInfo["Fax"] ? string.Empty : (string)readerInfo["Fax"];
            Logo = DBNull.Value == readerInfo["Logo"] ? null : (byte[])readerInfo["Logo"];
            Seal = DBNull.Value == readerInfo["Seal"] ? null : (byte[])readerInfo["Seal"];
            Password = DBNull.Value == readerInfo["Password"] ? string.Empty : (string)readerInfo["Password"];
            Certificate = DBNull.Value == readerInfo["Certificate"] ? string.Empty : (string)readerInfo["Certificate"];
            PrivateKey = DBNull.Value == readerInfo["PrivateKey"] ? string.Empty : (string)readerInfo["PrivateKey"];
            SenderSealNumber = DBNull.Value == readerInfo["SenderSealNumber"] ? string.Empty : (string)readerInfo["SenderSealNumber"];
            HashCertificate = DBNull.Value == readerInfo["HashCertificate"] ? string.Empty : (string)readerInfo["HashCertificate"];
            HashKey = DBNull.Value == readerInfo["HashKey"] ? string.Empty : (string)readerInfo["HashKey"];
            PFX = DBNull.Value == readerInfo["PFX"] ? null : (byte[])readerInfo["PFX"];
            #region Campos calculados
            // These columns are optional: HasColumn guards each one, so queries without them still
            // load.
            if (HasColumn(readerInfo, "TownName"))
                TownName = DBNull.Value == readerInfo["TownName"] ? string.Empty : (string)readerInfo["TownName"];
            if (HasColumn(readerInfo, "StateName"))
                StateName = DBNull.Value == readerInfo["StateName"] ? string.Empty : (string)readerInfo["StateName"];
            if (HasColumn(readerInfo, "CountryName"))
                CountryName = DBNull.Value == readerInfo["CountryName"] ? string.Empty : (string)readerInfo["CountryName"];
            #endregion Campos calculados
        }
    }
}
