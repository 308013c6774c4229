/*
 * Names the categories of failure that a click can report.
 */
namespace ChartboostSDK {
	public enum CBClickError
	{
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	}
}
