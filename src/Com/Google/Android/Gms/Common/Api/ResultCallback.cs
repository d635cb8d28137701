using Com.Google.Android.Gms.Common.Api;

//Auto-generated
namespace Com.Google.Android.Gms.Common.Api {
/// <summary>
/// Used to receive asynchronous responses to method calls that return a {Result}. The
/// onResult method must be <emph>very</emph> short running, because it executes on the main thread of
/// your application. Any expensive logic must be moved off the main thread. You can use
/// Handler to dispatch expensive work to other
/// specific threads.
/// </summary>
public interface ResultCallback<R> where R : Result {
	/// <summary>
	/// Receives the concrete result type. The R : Result constraint guarantees getStatus is
	/// available here.
	/// </summary>
	void onResult (R arg_Result_1);
}
}
