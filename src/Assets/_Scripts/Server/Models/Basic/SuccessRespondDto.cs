namespace Assets._Scripts.Server.Models.Basic
{
    public class SuccessRespondDto : BaseDto
    {
        public bool Success { get; set; }
    }
}
