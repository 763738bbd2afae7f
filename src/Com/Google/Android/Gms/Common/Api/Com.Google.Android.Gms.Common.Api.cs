/*
 * Defines a result that reports a Status, and a callback that receives such a result.
 */
namespace Com.Google.Android.Gms.Common.Api
{
public interface Result
{

global::Com.Google.Android.Gms.Common.Api.Status getStatus();

} // Result

public interface ResultCallback<R> where R : global::Com.Google.Android.Gms.Common.Api.Result
{

void onResult(R arg0);

} // ResultCallback

}
