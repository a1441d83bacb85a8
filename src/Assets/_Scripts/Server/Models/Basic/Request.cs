namespace Assets._Scripts.Server.Models.Basic
{
    public class Request<T> where T : BaseDto
    {
        public T Entity { get; set; }
    }
}
