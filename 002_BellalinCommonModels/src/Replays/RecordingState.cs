/*
 * Stages of a replay recording from NotStarted through upload, plus error and canceled states.
 */
namespace Bellalin.Common.Models.Replays
{
	public enum RecordingState
	{
		NotStarted,
		Encoding,
		Encoded,
		WaitingToUpload,
		Uploading,
		Uploaded,
		InError,
		Canceled,
	}
}
