namespace Assets._Scripts.Server.Models.Basic
{
    public abstract class BaseDto
    {
        public virtual void Validate()
        {
        }
    }
}
