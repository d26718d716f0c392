/*
 * Carries the request ID for the error page, shown only when non-empty.
 */
namespace NewCRICS.Models
{
    public class ErrorViewModel
    {
        public string? RequestId { get; set; }

        public bool ShowRequestId => !string.IsNullOrEmpty(RequestId);
    }
}
