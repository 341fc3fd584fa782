/*
 * Overrides the base index Create, Update, Delete and both Read overloads; each one throws
 * NotImplementedException on entry, so no call through this type returns normally.
 */
namespace MongoStorage.Repository.Index
{
    public class CRUDIndexRepository : DigitalStorageRepository.Index.CRUDIndexRepository
    {
        public override void Create<T>(T parameter)
        {
            throw new System.NotImplementedException();
        }

        public override void Delete<T>(T parameter)
        {
            throw new System.NotImplementedException();
        }

        public override void Update<T>(T parameter)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// This two-argument Read returns double and the one-argument Read below returns bool;
        /// overload resolution picks between them by argument count.
        /// </summary>
        public override double Read<T, Q>(T Parameter1, Q Parameter2)
        {
            throw new System.NotImplementedException();
        }

        public override bool Read<T>(T Parameter)
        {
            throw new System.NotImplementedException();
        }
    }
}
