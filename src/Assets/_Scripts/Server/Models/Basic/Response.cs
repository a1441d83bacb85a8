namespace Assets._Scripts.Server.Models.Basic
{
    public class Response<T>
    {
        public T Entity { get; set; }
        public bool HasError { get; set; }
        public string Error { get; set; }
    }
}
