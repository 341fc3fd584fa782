using SQLStorage.Repository.SQLQM;

namespace SQLStorage.Repository.Base
{
    /// <summary>The base of the repositories that keep their own tables: the data context of one company.</summary>
    public class RepositoryBase
    {
        protected DataContext _dataContext;

        public RepositoryBase(string guidEmpresa = "")
        {
            _dataContext = new DataContext();
            _dataContext.GuidEmpresa = guidEmpresa;
        }
    }
}
