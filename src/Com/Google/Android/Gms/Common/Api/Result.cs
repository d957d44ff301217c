namespace Com.Google.Android.Gms.Common.Api
{
	/// <summary>
	/// Every result exposes a Status, so callers can check the outcome before reading the payload.
	/// </summary>
	public interface Result
	{
		// @NonNull Status getStatus()

		Com.Google.Android.Gms.Common.Api.Status
		getStatus();
	}

	// required since we are not inheriting the result type from an interface
	public interface ResultCallback<R> where R:Result
	{

		// void onResult(@NonNull R result)

		void
		onResult(R arg_Result_1);
	}
}
