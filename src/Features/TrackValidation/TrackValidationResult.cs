/*
 * Carries one validation message produced by TrackValidator.
 */
namespace ArgTrack.Features.TrackValidation
{
    public class TrackValidationResult
    {
        public string Message { get; set; }
    }
}
