using System;
using System.Data;


namespace UploadValidations.Utilities
{
	#region class PaymentsMethods
	/// <summary>
	/// Payment method record with an integer id and a name. A NULL PaymentMethodID is filled as 0,
	/// so a zero id cannot be told apart from a missing one.
	/// </summary>
	[Serializable]public class PaymentsMethods: UploadValidations.Entities.EntityBase
    {
        private int paymentMethodID;
        private string name;

		/// <summary>
		/// Define un objeto de tipo PaymentsMethods
		/// </summary>
        public PaymentsMethods()
		{
		}

		/// <summary>
		/// Define un objeto de tipo PaymentsMethods
		/// </summary>
		/// <param name="_PaymentMethodID"></param>
		/// <param name="_Name"></param>
        public PaymentsMethods(int _paymentMethodID, string _name)
		{
			
			this.PaymentMethodID = _paymentMethodID;
			this.Name = _name;
		}

		#region Metodos

		public void Dispose()
		{
		}
		#endregion

		#region Propiedades

        /// <summary>
        /// Almacena el valor del PaymentMethodID
        /// </summary>
        public int PaymentMethodID
        {
            get { return this.paymentMethodID; }
            set { this.paymentMethodID = value; }
        }
        /// <summary>
        /// Almacena el valor del Name
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
		#endregion

        #region Encapsuladores

        /// <summary>
        /// Llena la entidad con los datos del IDataReader
        /// </summary>
        /// <param name="readerInfo">IDataReader con los datos de la base de datos</param>
        public override void FillData(System.Data.IDataReader readerInfo)
        {
            // A null or closed reader leaves the record unchanged. A current row must exist,
            // meaning Read() was already called.
            if (readerInfo != null)
            {
                if (readerInfo.IsClosed == false)
                {
                    // (int) unboxes, so the column must hold a 32-bit integer; a bigint or
                    // smallint value throws InvalidCastException.
                    this.PaymentMethodID = (System.DBNull.Value == readerInfo["PaymentMethodID"]) ? 0 : (int)readerInfo["PaymentMethodID"];
                    this.Name = (System.DBNull.Value == readerInfo["Name"]) ? string.Empty : (string)readerInfo["Name"];
                }
            }
        }
        #endregion
    }
	#endregion
}
